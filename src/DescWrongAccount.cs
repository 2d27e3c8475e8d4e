/// <summary>
/// Explains that the village is attached to a different Google account, with string.Format filling
/// {0} with "Google"; only the English getter is overridden.
/// </summary>
public class DescWrongAccount : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return string.Format("The current village is attached to a different Google account than the one you're signed into.\n\n Please sign out of the current {0} account from the settings screen, and sign in with the account attached to this village.\n\nThen try linking again.", "Google");
    }
}
