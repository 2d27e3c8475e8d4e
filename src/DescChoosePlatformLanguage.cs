/// <summary>
/// Supplies the English and Vietnamese prompt that asks which type of device the user wants to link
/// to.
/// </summary>
public class DescChoosePlatformLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "Choose the type of the device you want to link to:";
    }

    protected override string getVietNamText()
    {
        return "Chọn loại thiết bị mà bạn muốn link đến";
    }
}
