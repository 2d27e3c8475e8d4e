/*
 * Localized prompt asking whether to spend diamonds to speed up a hero item upgrade. Each override
 * returns one fixed string per language, and callers such as HeroItemBoostOtherDialogAdapter read
 * it through getText as the dialog body. Changing the wording means editing each language's
 * override separately, because the strings share no template or placeholders.
 */
using UnityEngine;

public class DoYouWantBoostItemLanguage : BaseLanguageAdapter
{
		protected override string getEnglishText ()
		{
				return "Do you want to boost the hero item upgrading with some diamonds?";
		}

		protected override string getSpanishText ()
		{
				return "¿Quieres potenciar el tema de hero actualización con algunos diamantes?";
		}

		protected override string getRussianText ()
		{
				return "Хотите использовать алмазы, чтобы ускорить улучшение экипировки героя?";
		}

		protected override string getItalianText ()
		{
				return "Vuoi aumentare la potenza degli accessori dell'eroe usando alcuni diamanti?";
		}

		protected override string getChineseSimpleText ()
		{
				// Both Chinese variants and the Japanese text end with a full-width question mark
				// rather than the ASCII one.
				return "你想用一些钻石提升英雄物品升级吗？";
		}

		protected override string getChineseTradText ()
		{
				return "你想用一些鑽石提升英雄物品升級嗎？";
		}

		protected override string getJapaneseText ()
		{
				return "ダイヤモンドを使って、ヒーローアイテムのアップグレードを加速させますか？";
		}

		protected override string getGermanText ()
		{
				return "Möchtest Du die Verbesserung der Heldenausrüstung mit Diamanten vorantreiben?";
		}

		protected override string getFrenchText ()
		{
				return "Voulez-vous accélerer l'amélioration de l'objet du héros avec des diamants ?";
		}

		protected override string getVietNamText ()
		{
				return "Bạn có muốn tăng tốc nâng cấp trang bị hero bằng kim cương ?";
		}

		protected override string getDutchText ()
		{
				return "Wil je de upgrade versnellen van dit helden item met wat diamanten?";
		}

		protected override string getTurkishText ()
		{
				return "Kahraman eşyası geliştirmesini biraz elmas vererek bitirmek ister misin?";
		}

}
