/// <summary>
/// Ticket vault label; only English is overridden, other languages keep base behavior.
/// </summary>
public class TicketVaultLanguage : BaseLanguageAdapter 
{
	protected override string getEnglishText ()
	{
		return "Ticket Vault";
	}
}
