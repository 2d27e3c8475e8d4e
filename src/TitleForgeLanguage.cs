/// <summary>
/// Returns the title text for the equipment screen, one constant per language.
/// </summary>
public class TitleForgeLanguage : BaseLanguageAdapter
{
	/// <summary>
	/// English asks to upgrade hero equipment, while every other language here asks the player to
	/// select equipment, so the texts do not translate one another directly.
	/// </summary>
	protected override string getEnglishText()
	{
		return "Upgrade Hero Equipments";
	}

	protected override string getSpanishText()
	{
		return "Elegir equipo";
	}

	protected override string getRussianText()
	{
		return "Выберите экипировку";
	}

	protected override string getItalianText()
	{
		return "Seleziona Equipaggiamento";
	}

	protected override string getChineseSimpleText()
	{
		return "选择设备";
	}
		
	protected override string getChineseTradText()
	{
		return "選擇設備";
	}

	protected override string getJapaneseText()
	{
		return "装備の選択";
	}

	protected override string getGermanText()
	{
		return "Ausrüstung auswählen";
	}

	protected override string getFrenchText()
	{
		return "Sélectionnez l'Équipement";
	}

	protected override string getVietNamText()
	{
		return "Chọn trang bị";
	}

	protected override string getDutchText()
	{
		return "Kies uitrusting";
	}

	protected override string getTurkishText()
	{
		return "Ekipman Seç";
	}
}
