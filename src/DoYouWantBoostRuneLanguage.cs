/*
 * Localized prompt asking whether to spend diamonds to speed up a rune upgrade. Each override
 * returns one fixed string for its language, and callers read the text through getText. The
 * sentences are literal and take no arguments, so each language's wording is edited in its own
 * override.
 */
using UnityEngine;

public class DoYouWantBoostRuneLanguage:BaseLanguageAdapter
{
		protected override string getEnglishText ()
		{
				return "Do you want to boost the rune upgrading with some diamonds?";
		}

		protected override string getSpanishText ()
		{
				return "¿Quieres aumentar la runa actualización con algunos diamantes?";
		}

		protected override string getRussianText ()
		{
				return "Хотите использовать алмазы, чтобы ускорить улучшение рун?";
		}

		protected override string getItalianText ()
		{
				return "Vuoi velocizzare l'aggiornamento delle rune con dei diamanti?";
		}

		protected override string getChineseSimpleText ()
		{
				return "你想用一些钻石来提高符文升级吗？";
		}

		protected override string getChineseTradText ()
		{
				return "你想用一些鑽石來提高符文升級嗎？";
		}

		protected override string getJapaneseText ()
		{
				// The Japanese text follows the same pattern as the other boost prompts, with only
				// the upgraded thing changed.
				return "ダイヤモンドを使って、ルーンのアップグレードを加速させますか？";
		}

		protected override string getGermanText ()
		{
				return "Möchtest Du die Verbesserung der Rune mit Diamanten vorantreiben?";
		}

		protected override string getFrenchText ()
		{
				return "Voulez-vous accélérer l'amélioration de la rune avec des diamants ?";
		}

		protected override string getVietNamText ()
		{
				return "Bạn có muốn tăng tốc tạo rune bằng kim cương ?";
		}

		protected override string getDutchText ()
		{
				return "Wil je de upgrade versnellen van deze rune met wat diamanten?";
		}

		protected override string getTurkishText ()
		{
				return "Rün geliştirmesini biraz elmas vererek bitirmek ister misin?";
		}


}
