/// <summary>
/// Localized offer-of-help title, overridden for the same two languages as NoteSupportMailLanguage.
/// </summary>
public class TitleSupportMailLanguage : BaseLanguageAdapter
{
    public TitleSupportMailLanguage()
    {
    }

    protected override string getEnglishText()
    {
        return "May we help you!";
    }

    protected override string getVietNamText()
    {
        return "Chúng tôi có thể giúp gì cho bạn !";
    }
}
