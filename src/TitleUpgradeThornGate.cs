/// <summary>
/// Supplies the thorn gate upgrade title in twelve languages, one BaseLanguageAdapter override
/// each, read through getText. The constructor stores the target level in b, and each override
/// formats it into its sentence. ThornWallUpgradeDialogAdapter passes b.level + 1, so a level 6
/// gate yields "Upgrade Thorn Gate To Level 7" in English and "Verbessere Dorntor auf Level 7" in
/// German.
/// </summary>
public class TitleUpgradeThornGate : BaseLanguageAdapter
{
	private int b;

	public TitleUpgradeThornGate(int b)
	{
		this.b = b;
	}

	protected override string getSpanishText()
	{
		return string.Format("Mejorar puerta de espinas a nivel {0}", b);
	}

	protected override string getRussianText()
	{
		return string.Format("Улучшить Шипастые ворота до Уровня {0}", b);
	}

	protected override string getEnglishText()
	{
		return string.Format("Upgrade Thorn Gate To Level {0}", b);
	}

	protected override string getItalianText()
	{
		return string.Format("Aggiorna il Portone Spinato al Livello {0}", b);
	}

	protected override string getChineseSimpleText()
	{
		return string.Format("升级到{0}级", b);
	}

	protected override string getChineseTradText()
	{
		return string.Format("升級到{0}級", b);
	}

	protected override string getJapaneseText()
	{
		return string.Format("荊の扉をレベル{0}にアップグレードする", b);
	}

	protected override string getGermanText()
	{
		return string.Format("Verbessere Dorntor auf Level {0}", b);
	}

	protected override string getFrenchText()
	{
		return string.Format("Améliorer Porte Épineuse au niveau {0}", b);
	}

	protected override string getVietNamText()
	{
		return string.Format("Nâng cấp Cổng gai lên level {0}", b);
	}

	protected override string getDutchText()
	{
		return string.Format("Upgrade Thorn poort naar niveau {0}", b);
	}

	protected override string getTurkishText()
	{
		return string.Format("Dikenli Kapıyı {0}.Seviyeye geliştir", b);
	}
}
