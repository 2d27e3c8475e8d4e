/// <summary>
/// Supplies the magic gate upgrade title in twelve languages, one BaseLanguageAdapter override per
/// language, read through getText. The constructor keeps the target level in b, and each override
/// formats it with string.Format. MagicWallUpgradeDialogApdater passes b.level + 1, so a level 4
/// gate yields "Upgrade Magic Gate To Level 5" in English and "Büyülü Kapıyı 5.Seviyeye geliştir"
/// in Turkish.
/// </summary>
public class TitleUpgradeMagicGate : BaseLanguageAdapter
{
	private int b;

	public TitleUpgradeMagicGate(int b)
	{
		this.b = b;
	}

	protected override string getSpanishText()
	{
		return string.Format("Mejorar puerta mágica a nivel {0}", b);
	}

	protected override string getRussianText()
	{
		return string.Format("Улучшить Магические ворота до Уровня {0}", b);
	}

	protected override string getEnglishText()
	{
		return string.Format("Upgrade Magic Gate To Level {0}", b);
	}

	protected override string getItalianText()
	{
		return string.Format("Aggiorna il Portone Magico al Livello {0}", b);
	}

	protected override string getChineseSimpleText()
	{
		return string.Format("升级魔法门到{0}级", b);
	}

	protected override string getChineseTradText()
	{
		return string.Format("升級魔法門到{0}級", b);
	}

	protected override string getJapaneseText()
	{
		return string.Format("魔法の扉をレベル{0}にアップグレードする", b);
	}

	protected override string getGermanText()
	{
		return string.Format("Verbessere Magisches Tor auf Level {0}", b);
	}

	protected override string getFrenchText()
	{
		return string.Format("Améliorer Porte Magique au niveau {0}", b);
	}

	protected override string getVietNamText()
	{
		return string.Format("Nâng cấp Cổng phép lên level {0}", b);
	}

	protected override string getDutchText()
	{
		return string.Format("Upgrade Magic poort naar niveau {0}", b);
	}

	protected override string getTurkishText()
	{
		return string.Format("Büyülü Kapıyı {0}.Seviyeye geliştir", b);
	}
}
