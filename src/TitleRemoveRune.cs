/*
 * Provides the remove-rune title in twelve languages. Each BaseLanguageAdapter override returns
 * one constant string.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class TitleRemoveRune : BaseLanguageAdapter {

	protected override string getEnglishText() {
		return "Remove Rune";
	}

	protected override string getSpanishText() {
		return "Quitar runa";
	}

	protected override string getRussianText() {
		return "Удаление руны";
	}

	protected override string getItalianText() {
		return "Rimuovere le Rune";
	}

	protected override string getChineseSimpleText() {
		return "删除符文";
	}

	protected override string getChineseTradText() {
		return "刪除符文";
	}

	protected override string getJapaneseText() {
		// The Japanese text is a full sentence ending in an ideographic full stop, while the other
		// languages return short phrases without one.
		return "ルーン文字を削除します。";
	}

	protected override string getGermanText() {
		return "Rune zu entfernen";
	}

	protected override string getFrenchText() {
		return "Enlever Rune";
	}

	protected override string getVietNamText() {
		return "Bỏ Rune";
	}

	protected override string getDutchText() {
		return "verwijderen rune";
	}

	protected override string getTurkishText() {
		// The Turkish literal ends with a trailing space that callers receive untrimmed.
		return "Rünü kaldır ";
	}
}
