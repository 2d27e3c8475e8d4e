/*
 * Localized prompt asking whether to spend diamonds to speed up a spell upgrade. Each override
 * returns one fixed string for its language, and callers read it through getText. The strings take
 * no format arguments, so any change to the wording must be repeated in every override that should
 * show it.
 */
using UnityEngine;

public class DoYouWantBoostSpellLanguage : BaseLanguageAdapter
{
		protected override string getEnglishText ()
		{
				return "Do you want to boost the spell upgrading with some diamonds?";
		}

		protected override string getSpanishText ()
		{
				return "¿Quieres potenciar el hechizo actualización con algunos diamantes?";
		}

		protected override string getRussianText ()
		{
				return "Хотите использовать алмазы, чтобы ускорить улучшение заклинания?";
		}

		protected override string getItalianText ()
		{
				return "Vuoi velocizzare l'aggiornamento dell'incantesimo con dei diamanti?";
		}

		protected override string getChineseSimpleText ()
		{
				// The Simplified and Traditional Chinese texts differ only in character forms, so
				// an edit to one usually needs the same edit in the other.
				return "你想用一些钻石来提高法术升级吗？";
		}

		protected override string getChineseTradText ()
		{
				return "你想用一些鑽石來提高法術升級嗎？";
		}

		protected override string getJapaneseText ()
		{
				return "ダイヤモンドを使って、呪文のアップグレードを加速させますか？";
		}

		protected override string getGermanText ()
		{
				return " Möchtest Du die Verbesserung des Zaubers mit Diamanten vorantreiben?";
		}

		protected override string getFrenchText ()
		{
				return "Voulez-vous accélérer l'amélioration du sort avec des diamants ?";
		}

		protected override string getVietNamText ()
		{
				return "Bạn có muốn tăng tốc nâng cấp phép thuật bằng kim cương ?";
		}

		protected override string getDutchText ()
		{
				return "Wil je de upgrade versnellen van deze spreuk met wat diamanten?";
		}

		protected override string getTurkishText ()
		{
				return "Büyü geliştirmesini biraz elmas vererek bitirmek ister misin?";
		}

	
}
