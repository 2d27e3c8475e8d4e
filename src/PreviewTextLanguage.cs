/// <summary>
/// Returns the word for preview in twelve languages, one fixed string per BaseLanguageAdapter
/// language override, so the text depends only on which getter runs. The simplified and traditional
/// Chinese overrides use different character forms, and the Russian text is a multi-word phrase,
/// noticeably longer than the others.
/// </summary>
public class PreviewTextLanguage : BaseLanguageAdapter
{

    protected override string getEnglishText()
    {
        return "Preview";
    }

    protected override string getSpanishText()
    {
        return "Vista previa";
    }

    protected override string getRussianText()
    {
        return "Предварительный просмотр";
    }

    protected override string getItalianText()
    {
        return "Anteprima";
    }

    protected override string getChineseSimpleText()
    {
        return "预习";
    }

    protected override string getChineseTradText()
    {
        return "預習";
    }

    protected override string getJapaneseText()
    {
        return "プレビュー";
    }

    protected override string getGermanText()
    {
        return "Vorschau";
    }

    protected override string getFrenchText()
    {
        return "Aperçu";
    }

    protected override string getVietNamText()
    {
        return "Xem trước";
    }

    protected override string getDutchText()
    {
        return "Voorbeeld";
    }

    protected override string getTurkishText()
    {
        return "Ön İzleme";
    }
}
