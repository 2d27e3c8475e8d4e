/// <summary>
/// Vault upgrade title in four languages with the stored level inserted; the vault adapter passes
/// level+1, so a level-3 vault reads "Upgrade Vault To Level 4".
/// </summary>
public class TitleUpgradeVault : BaseLanguageAdapter
{
	int b;

	public TitleUpgradeVault (int b)
	{
		this.b = b;
	}

	protected override string getEnglishText ()
	{
		return string.Format ("Upgrade Vault To Level {0}", b);
	}

	protected override string getVietNamText ()
	{
		return string.Format ("Nâng cấp Hầm lên level {0}", b);
	}

	protected override string getDutchText ()
	{
		return string.Format ("Upgrade kluis naar niveau {0}", b);
	}

	protected override string getTurkishText ()
	{
		return string.Format ("Mahzeni {0}.Seviyeye geliştir", b);
	}
}
