/*
 * Returns, in twelve languages, a fixed confirmation asking whether to reuse a rune. No override
 * takes input or touches state, and the string is obtained through the inherited getText.
 * TitleReuseRune holds the short "Reuse Rune" label in the same twelve languages.
 */
using System.Text;

/// <summary>
/// Every one of the twelve language methods is overridden, in the same order as in
/// DoYouWantRemoveRune.
/// </summary>
public class DoYouWantReuseRune : BaseLanguageAdapter
{

    protected override string getEnglishText()
    {
        return "Do you want to reuse rune ?";
    }
    protected override string getSpanishText()
    {
        return  "¿Quieres reutilizar rune?";
    }

    protected override string getRussianText()
    {
        return "Вы хотите повторно использовать Руне?";
    }

    protected override string getItalianText()
    {
        return "Vuoi riutilizzare Runa?";
    }

    protected override string getChineseSimpleText()
    {
        return "你想重用符文吗？";

    }

    protected override string getChineseTradText()
    {
        return "你想重用符文嗎？";

    }

    protected override string getJapaneseText()
    {
        return "ルーンを再利用しますか。";
    }

    protected override string getGermanText()
    {
        return "Möchten Sie die Rune wiederverwenden?";
    }

    protected override string getFrenchText()
    {
        return "Vous voulez réutiliser rune ?";
    }

    protected override string getVietNamText()
    {
        return "Bạn có muốn sử dụng lại rune này ?";
    }

    protected override string getDutchText()
    {
        return "Wil je rune hergebruiken?";
    }

    protected override string getTurkishText()
    {
        return "Rünü yeniden kullanmak ister misin ?";
    }



}
