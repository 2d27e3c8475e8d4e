/*
 * Returns the remove action word in twelve languages. Each BaseLanguageAdapter override returns a
 * literal.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

/// <summary>
/// Casing varies by language and is not normalized here. The Spanish, Russian, German, French and
/// Dutch words start lowercase, while the rest are capitalized.
/// </summary>
public class RemoveLanguage : BaseLanguageAdapter {

	protected override string getEnglishText() {
		return "Remove";
	}

	protected override string getSpanishText() {
		return "quitar";
	}

	protected override string getRussianText() {
		return "удалить";
	}

	protected override string getItalianText() {
		return "Rimuovere";
	}

	protected override string getChineseSimpleText() {
		return "清除";
	}

	protected override string getChineseTradText() {
		return "刪除";
	}

	protected override string getJapaneseText() {
		return "削除";
	}

	protected override string getGermanText() {
		return "beseitigen";
	}

	protected override string getFrenchText() {
		return "éliminer";
	}

	protected override string getVietNamText() {
		return "Bỏ";
	}

	protected override string getDutchText() {
		return "verwijderen";
	}

	protected override string getTurkishText() {
		return "Kaldır";
	}

}
