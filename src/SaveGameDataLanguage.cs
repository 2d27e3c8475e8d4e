/// <summary>
/// Gives the label for saving game data in twelve languages, with one override per language getter.
/// Every language has a distinct string, and Simplified and Traditional Chinese are written in
/// different scripts. The English text capitalises "Data", and the Vietnamese text includes the
/// English word "Data".
/// </summary>
public class SaveGameDataLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "Save game Data";
    }

    protected override string getSpanishText()
    {
        return "Guardar datos del juego";
    }

    protected override string getRussianText()
    {
        return "Сохранить данные игры";
    }

    protected override string getItalianText()
    {
        return "Salva i Dati del Gioco";
    }

    protected override string getChineseSimpleText()
    {
        return "保存游戏数据";
    }

    protected override string getChineseTradText()
    {
        return "保存遊戲數據";
    }

    protected override string getJapaneseText()
    {
        return "ゲームデータをセーブ";
    }

    protected override string getGermanText()
    {
        return "Spieldaten speichern";
    }

    protected override string getFrenchText()
    {
        return "Sauvegarder les données du jeu";
    }

    protected override string getVietNamText()
    {
        return "Lưu Data game";
    }

    protected override string getDutchText()
    {
        return "Bewaar speldata";
    }

    protected override string getTurkishText()
    {
        return "Oyun Verisini Kaydet";
    }
}
