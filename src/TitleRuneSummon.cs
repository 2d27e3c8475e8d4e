/*
 * Returns the rune-summoning title in twelve languages. Each BaseLanguageAdapter override returns
 * a single literal.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

/// <summary>
/// The class holds no fields or logic, so each call returns the same string for a given override.
/// Editing a title only touches that one literal.
/// </summary>
public class TitleRuneSummon : BaseLanguageAdapter {

	protected override string getEnglishText() {
		return "Summon a Rune";
	}

	protected override string getSpanishText() {
		return "Convocar una runa";
	}

	protected override string getRussianText() {
		return "Призыв рун";
	}

	protected override string getItalianText() {
		return "Evoca una Runa";
	}

	protected override string getChineseSimpleText() {
		return "召唤符文";
	}

	protected override string getChineseTradText() {
		return "召喚符文";
	}

	protected override string getJapaneseText() {
		return "ルーンの召喚";
	}

	protected override string getGermanText() {
		return "Rune herbeibeschwören";
	}

	protected override string getFrenchText() {
		return "Invoquer une Rune";
	}

	protected override string getVietNamText() {
		return "Triệu hồi rune";
	}

	protected override string getDutchText() {
		return "Ontbied een rune";
	}

	protected override string getTurkishText() {
		return "Rün Çağır";
	}

}
