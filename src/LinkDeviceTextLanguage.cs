/*
 * Supplies the link-device action label in twelve languages. Each override of BaseLanguageAdapter
 * returns one fixed string.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class LinkDeviceTextLanguage : BaseLanguageAdapter {

	protected override string getEnglishText() {
		return "Link Device";
	}

	protected override string getSpanishText() {
		return "Vincular dispositivo";
	}

	protected override string getRussianText() {
		return "Присоединить устройство";
	}

	protected override string getItalianText() {
		return "Dispositivo di Collegamento";
	}

	protected override string getChineseSimpleText() {
		return "链接设备";
	}

	protected override string getChineseTradText() {
		return "鏈接設備";
	}

	protected override string getJapaneseText() {
		return "デバイスを接続";
	}

	protected override string getGermanText() {
		return "Gerät Verbinden";
	}

	protected override string getFrenchText() {
		return "Lier l'Appareil";
	}

	/// <summary>
	/// The Vietnamese override returns the same English words as getEnglishText, so that language
	/// receives the English label.
	/// </summary>
	protected override string getVietNamText() {
		return "Link Device";
	}

	protected override string getDutchText() {
		return "Apparaat koppelen";
	}


	protected override string getTurkishText() {
		return "Cihazı Bağla";
	}
}
