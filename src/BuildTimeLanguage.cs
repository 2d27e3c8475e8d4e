/*
 * Provides the build-time label in twelve languages. Each BaseLanguageAdapter override returns a
 * fixed literal, and no text is computed or cached here.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

/// <summary>
/// The class adds only these twelve string overrides. Any behavior beyond picking a string comes
/// from the base class.
/// </summary>
public class BuildTimeLanguage : BaseLanguageAdapter {

	protected override string getEnglishText() {
		return "Build Time";
	}

	protected override string getSpanishText() {
		return "Momento de construir";
	}

	protected override string getRussianText() {
		return "Время создания";
	}

	protected override string getItalianText() {
		return "Tempo di Costruzione";
	}

	protected override string getChineseSimpleText() {
		return "建立时间";
	}

	protected override string getChineseTradText() {
		return "建立時間";
	}

	protected override string getJapaneseText() {
		return "構築時間";
	}

	protected override string getGermanText() {
		return "Bauzeit";
	}

	protected override string getFrenchText() {
		return "Temps de construction";
	}

	protected override string getVietNamText() {
		return "Thời gian tạo";
	}

	protected override string getDutchText() {
		return "Bouwtijd";
	}

	protected override string getTurkishText() {
		return "İnşa Süresi";
	}

}
