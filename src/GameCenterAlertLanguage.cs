/*
 * Localized title for the alert shown before loading an account found through Game Center;
 * PlayWithGameServiceDialogAdapter uses it as the dialog title. Each override returns one fixed
 * string, and several languages keep the service name untranslated.
 */
using UnityEngine;

public class GameCenterAlertLanguage: BaseLanguageAdapter
{
		protected override string getEnglishText ()
		{
				return "Game Center Alert";
		}

		protected override string getSpanishText ()
		{
				return "Alerta de Game Center";
		}

		protected override string getRussianText ()
		{
				return "Оповещение игрового центра";
		}

		protected override string getItalianText ()
		{
				return "Centro di Assistenza del Gioco";
		}

		protected override string getChineseSimpleText ()
		{
				return "提醒游戏中心";
		}

		protected override string getChineseTradText ()
		{
				return "提醒遊戲中心";
		}

		protected override string getJapaneseText ()
		{
				return "Game Centerアラート";
		}

		protected override string getGermanText ()
		{
				return "Game Center Warnung";
		}

		protected override string getFrenchText ()
		{
				return "Alerte du centre de jeu";
		}

		protected override string getVietNamText ()
		{
				return "Cảnh báo Game Center";
		}

		protected override string getDutchText ()
		{
				// The Dutch override returns the same text as English.
				return "Game Center Alert";
		}

		protected override string getTurkishText ()
		{
				return "Oyun Merkezi Uyarısı";
		}

}
