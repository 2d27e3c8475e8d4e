/*
 * Returns the confirm-button word for each language as a string literal that overrides
 * BaseLanguageAdapter. Casing is not normalized, so the Russian, German, French, Dutch and Turkish
 * words come back in capitals and the rest in title case.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

/// <summary>
/// There are no fields and no logic. Changing a label means editing the single literal in the
/// matching override.
/// </summary>
public class ConfirmLanguage : BaseLanguageAdapter {

	protected override string getEnglishText() {
		return "Confirm";
	}

	protected override string getSpanishText() {
		return "Confirmar";
	}

	protected override string getRussianText() {
		return "ПОДТВЕРДИТЬ";
	}

	protected override string getItalianText() {
		return "Conferma";
	}

	protected override string getChineseSimpleText() {
		return "确认";
	}

	protected override string getChineseTradText() {
		return "確認";
	}

	protected override string getJapaneseText() {
		return "リセット";
	}

	protected override string getGermanText() {
		return "BESTÄTIGEN";
	}

	protected override string getFrenchText() {
		return "CONFIRMER";
	}

	protected override string getVietNamText() {
		return "Xác Nhận";
	}
		

	protected override string getDutchText() {
		return "BEVESTIG";
	}
		

	protected override string getTurkishText() {
		return "ONAYLIYORUM";
	}
}
