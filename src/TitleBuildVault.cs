/// <summary>
/// Fixed title for building the vault to level 1, overridden for four languages only; the vault
/// adapter uses it while the vault is at level 0.
/// </summary>
public class TitleBuildVault : BaseLanguageAdapter
{

	public TitleBuildVault ()
	{
	}

	protected override string getEnglishText ()
	{
		return "Build Vault to level 1";
	}

	protected override string getVietNamText ()
	{
		return  "Xây dựng Hầm level 1";
	}

	protected override string getDutchText ()
	{
		return "Bouw kluis naar niveau 1";
	}

	protected override string getTurkishText ()
	{
		return "Mahzeni 1.Seviyeye inşa et";
	}
}
