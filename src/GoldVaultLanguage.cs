/// <summary>
/// Gold vault label in twelve languages, one override per language, each returning a fixed string.
/// VaultInfoDialogAdapter reads it through the inherited getText as the left label of its first
/// info row.
/// </summary>
public class GoldVaultLanguage : BaseLanguageAdapter 
{
	/// <summary>
	/// No method takes input or reads state, so every vault and every level gets the same text for
	/// a given language.
	/// </summary>
	protected override string getSpanishText ()
	{
		return "Bóveda de oro";
	}
	
	protected override string getRussianText ()
	{
		return "Хранилище Золото";
	}
	
	protected override string getEnglishText ()
	{
		return "Gold Vault";
	}
	
	protected override string getItalianText ()
	{
		return "Volta dell'oro";
	}
	
	protected override string getChineseSimpleText ()
	{
		return "黄金金库";
	}
	
	protected override string getChineseTradText ()
	{
		return "金拱頂";
	}
	
	protected override string getJapaneseText ()
	{
		return "ゴールド ボルト";
	}
	
	protected override string getGermanText ()
	{
		return "Gold-Tresor";
	}
	
	protected override string getFrenchText ()
	{
		return "Or Vault";
	}
	
	protected override string getVietNamText ()
	{
		return "Hầm chứa vàng";
	}

	protected override string getDutchText ()
	{
		return "goud kluis";
	}
	
	protected override string getTurkishText ()
	{
		return "Altın Mahzeni";
	}
	
}
