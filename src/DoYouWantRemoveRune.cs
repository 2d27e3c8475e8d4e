/*
 * Gives the twelve language variants of a short confirmation asking whether to remove a rune. Each
 * protected override returns a fixed literal and reads no state, so the prompt does not name the
 * rune or its building. Other code obtains it through the inherited getText.
 */
using System.Text;

/// <summary>
/// Overrides the same twelve language methods that the other language classes in this document
/// override.
/// </summary>
public class DoYouWantRemoveRune : BaseLanguageAdapter
{

    protected override string getEnglishText()
    {
        return "Do you want to remove rune ?";
    }
    protected override string getSpanishText()
    {
        return  "¿Desea quitar runa?";
    }

    protected override string getRussianText()
    {
        return "Вы хотите удалить руны?";
    }

    protected override string getItalianText()
    {
        return "Si desidera rimuovere Runa?";
    }

    protected override string getChineseSimpleText()
    {
        return "要删除符文吗？";
    }

    protected override string getChineseTradText()
    {
        return "要刪除符文嗎？";
    }

    protected override string getJapaneseText()
    {
        return "ルーン文字を削除しますか。";
    }

    protected override string getGermanText()
    {
        return "Möchten Sie die Rune zu entfernen?";
    }

    protected override string getFrenchText()
    {
        return "Vous voulez enlever rune ?";
    }

    protected override string getVietNamText()
    {
        return "Bạn có muốn bỏ rune này ?";
    }

    protected override string getDutchText()
    {
        return "Wil je rune verwijderen?";
    }

    protected override string getTurkishText()
    {
        return "Rünü kaldırmak ister misin ?";
    }




}
