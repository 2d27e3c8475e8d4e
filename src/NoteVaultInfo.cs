/// <summary>
/// Descriptive note for the vault info dialog, one fixed sentence per language across twelve
/// overrides. VaultInfoDialogAdapter.getNote creates an instance and returns its getText result, so
/// the note never changes with the building's level or contents.
/// </summary>
public class NoteVaultInfo : BaseLanguageAdapter
{
	protected override string getSpanishText ()
	{
		return "Depósito mejora la capacidad de proteger sus activos de ataque.";
	}
	
	protected override string getRussianText ()
	{
		return "Склеп повысило способность защиты ваших активов от рейдерства.";
	}
	
	protected override string getEnglishText ()
	{
		// The strings are returned as they are, without string.Format, so a brace added to any of
		// them would appear literally in the note.
		return "Vault upgrades the ability protected your assets from raiding.";
	}
	
	protected override string getItalianText ()
	{
		return "Vault potenzia la capacità protetto il vostro patrimonio da razziare.";
	}
	
	protected override string getChineseSimpleText ()
	{
		return "保险库升级的能力保护您的资产免遭袭击。";
	}
	
	protected override string getChineseTradText ()
	{
		return "保險庫升級的能力保護您的資產免遭襲擊。";
	}
	
	protected override string getJapaneseText ()
	{
		return "ヴォールト ・ アップグレード機能襲撃からあなたの資産を保護します。";
	}
	
	protected override string getGermanText ()
	{
		return "Tresor-upgrades die Fähigkeit Ihres Vermögens vor Überfällen geschützt.";
	}
	
	protected override string getFrenchText ()
	{
		return "Voûte met à niveau la capacité vos actifs contre les raids.";
	}
	
	protected override string getVietNamText ()
	{
		return "Nâng cấp hầm để tăng khả năng bảo vệ tài sản khi bị đánh cướp";
	}
	
	protected override string getDutchText ()
	{
		return "kluis-upgrades hebben ervoor gezorgd dat uw items niet zijn overvallen.";
	}
	
	protected override string getTurkishText ()
	{
		// The Turkish string ends with a space, and that space is part of the returned text.
		return "Mahzen mallarını yağmadan koruma yeteneğini geliştirir. ";
	}
}
