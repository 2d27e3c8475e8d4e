/// <summary>
/// Material vault label in twelve languages, one constant string per override.
/// VaultInfoDialogAdapter shows it as the left cell of its second info row through the inherited
/// getText.
/// </summary>
public class MaterialVaultLanguage : BaseLanguageAdapter 
{
	protected override string getSpanishText ()
	{
		return "Bóveda de material";
	}
	
	protected override string getRussianText ()
	{
		return "Материал Vault";
	}
	
	/// <summary>
	/// The amount shown beside this label comes from VaultV2.getMaterialVault, not from this class.
	/// </summary>
	protected override string getEnglishText ()
	{
		return "Material Vault";
	}
	
	protected override string getItalianText ()
	{
		return "Materiale Vault";
	}
	
	protected override string getChineseSimpleText ()
	{
		return "材料库";
	}
	
	protected override string getChineseTradText ()
	{
		return "材料庫";
	}
	
	protected override string getJapaneseText ()
	{
		return "材料保管庫";
	}
	
	protected override string getGermanText ()
	{
		return "Materiellen Tresor";
	}
	
	protected override string getFrenchText ()
	{
		return "Matière Vault";
	}
	
	protected override string getVietNamText ()
	{
		return "Hầm chứa nguyên liệu";
	}

	protected override string getDutchText ()
	{
		return "Materiaal Kluis";
	}

	protected override string getTurkishText ()
	{
		return "Malzeme Mahzeni";
	}
}
