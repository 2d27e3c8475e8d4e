/// <summary>
/// Supplies the settings label in twelve languages, with one override per language. The Simplified
/// and Traditional Chinese strings differ in their first character, so each script needs its own
/// entry.
/// </summary>
public class SettingLanguage : BaseLanguageAdapter
{
	protected override string getEnglishText()
	{
		return "Settings";
	}

	protected override string getSpanishText()
	{
		return "Ajustes";
	}

	protected override string getRussianText()
	{
		return "Настройки";
	}

	protected override string getItalianText()
	{
		return "Impostazioni";
	}

	protected override string getChineseSimpleText()
	{
		return "设置";
	}

	protected override string getChineseTradText()
	{
		return "設置";
	}

	protected override string getJapaneseText()
	{
		return "設定";
	}

	protected override string getGermanText()
	{
		return "Einstellungen";
	}

	protected override string getFrenchText()
	{
		return "Paramètres";
	}

	protected override string getVietNamText()
	{
		return "Cài Đặt";
	}

	protected override string getDutchText()
	{
		return "Instellingen";
	}

	protected override string getTurkishText()
	{
		return "Ayarlar";
	}
}
