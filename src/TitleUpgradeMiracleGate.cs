/// <summary>
/// Supplies the miracle gate upgrade title with the target level kept in b. Only English,
/// Vietnamese, Dutch and Turkish are overridden, so other languages get whatever
/// BaseLanguageAdapter returns.
/// </summary>
public class TitleUpgradeMiracleGate : BaseLanguageAdapter
{
	private int b;

	public TitleUpgradeMiracleGate(int b)
	{
		this.b = b;
	}

	protected override string getEnglishText()
	{
		return string.Format("Upgrade Miracle Gate To Level {0}", b);
	}

	protected override string getVietNamText()
	{
		return string.Format("Nâng Cấp cổng huyền bí lên level {0}", b);
	}

	protected override string getDutchText()
	{
		return string.Format("Upgrade wonder poort naar niveau {0}", b);
	}

	protected override string getTurkishText()
	{
		return string.Format("Mucize Kapısını {0}.Seviyeye geliştir", b);
	}
}
