/// <summary>
/// Supplies the forge upgrade title in twelve languages, one BaseLanguageAdapter override each,
/// read through getText. The constructor stores the target level in b, and every override formats
/// it into its sentence with string.Format. ForgeUpgradeDialogAdapter passes the forge's level plus
/// 1, so a level 2 forge yields "Upgrade Forge To Level 3" in English and "Demirci Ocağını
/// 3.Seviyeye geliştir" in Turkish.
/// </summary>
public class TitleUpgradeForge : BaseLanguageAdapter
{
	private int b;

	public TitleUpgradeForge(int b)
	{
		this.b = b;
	}

	protected override string getSpanishText()
	{
		return string.Format("Mejorar forja a nivel {0}", b);
	}

	protected override string getRussianText()
	{
		return string.Format("Улучшить Кузницу до Уровня {0}", b);
	}

	protected override string getEnglishText()
	{
		return string.Format("Upgrade Forge To Level {0}", b);
	}

	protected override string getItalianText()
	{
		return string.Format("Aggiorna la Forgia al Livello {0}", b);
	}

	protected override string getChineseSimpleText()
	{
		return string.Format("升级到第{0}级", b);
	}

	protected override string getChineseTradText()
	{
		return string.Format("升級到第{0}級", b);
	}

	protected override string getJapaneseText()
	{
		return string.Format("鍛冶場をレベル{0}にアップグレードする", b);
	}

	protected override string getGermanText()
	{
		return string.Format("Verbessere Schmiede auf Level {0}", b);
	}

	protected override string getFrenchText()
	{
		return string.Format("Améliorer Forge au niveau {0}", b);
	}

	protected override string getVietNamText()
	{
		return string.Format("Nâng cấp Forge lên level {0}", b);
	}

	protected override string getDutchText()
	{
		return string.Format("Upgrade smederijen naar niveau {0}", b);
	}

	protected override string getTurkishText()
	{
		return string.Format("Demirci Ocağını {0}.Seviyeye geliştir", b);
	}
}
