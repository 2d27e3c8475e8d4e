/// <summary>
/// Supplies the English hero name "Tomb Rider" through the base adapter.
/// </summary>
public class Name303Language : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "Tomb Rider";
    }
}
