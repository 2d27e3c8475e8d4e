/// <summary>
/// Power stone vault label in twelve languages, one constant string per override.
/// VaultInfoDialogAdapter uses it as the left cell of the third info row, whose value comes from
/// VaultV2.getPowerStoneVault.
/// </summary>
public class PowerStoneVaultLanguage : BaseLanguageAdapter 
{
	protected override string getSpanishText ()
	{
		return "Bóveda de piedra de poder";
	}
	
	protected override string getRussianText ()
	{
		return "Мощность камень хранилища";
	}
	
	protected override string getEnglishText ()
	{
		// Because these are constants, changing a translation affects only this label and none of
		// the numbers shown beside it.
		return "Power Stone Vault";
	}
	
	protected override string getItalianText ()
	{
		return "Pietra del potere del Vault";
	}
	
	protected override string getChineseSimpleText ()
	{
		return "电源石拱顶";
	}
	
	protected override string getChineseTradText ()
	{
		return "電源石拱頂";
	}
	
	protected override string getJapaneseText ()
	{
		return "パワース トーンの保管庫します。";
	}
	
	protected override string getGermanText ()
	{
		return "Macht Steingewölbe";
	}
	
	protected override string getFrenchText ()
	{
		return "Voûte de Pierre de puissance";
	}
	
	protected override string getVietNamText ()
	{
		return "Hầm chứa Power Stone";
	}

	protected override string getDutchText ()
	{
		return "Power Stone kluis";
	}
	
	protected override string getTurkishText ()
	{
		return "Güç Taşı Mahzeni";
	}
}
