/// <summary>
/// Holds the twelve translations of the question asking whether to finish loading all troops;
/// ReinforceBoostAllArmyAdapter.getInfo uses it as the body text. Each override returns one
/// constant literal. The diamond price is not in the text, because that adapter shows it as the
/// button label.
/// </summary>
public class NoteBoostReinforceLanguage : BaseLanguageAdapter
{

    protected override string getEnglishText()
    {
        return "Do you want to finish the loading of all troops?";
    }

    /// <summary>
    /// Vietnamese and Dutch come right after English here; override order has no effect, as each
    /// method is bound by its name.
    /// </summary>
    protected override string getVietNamText()
    {
        return "Bạn có muốn hoàn thành xây tất cả lính ?";
    }

    protected override string getDutchText()
    {
        return "Wil je het laden van alle troepen voltooien?";
    }

    protected override string getSpanishText()
    {
        return "¿Desea terminar la carga de todas las tropas?";
    }

    protected override string getRussianText()
    {
        return "Вы хотите закончить загрузку всех войск?";
    }

    protected override string getItalianText()
    {
        return "Vuoi finire il caricamento di tutte le truppe?";
    }

    protected override string getChineseSimpleText()
    {
        return "你想完成所有部队的装载吗？";
    }

    protected override string getChineseTradText()
    {
        return "你想完成所有部隊的裝載嗎？";
    }

    protected override string getJapaneseText()
    {
        return "すべての軍隊の読み込みを終了しますか。";
    }

    protected override string getGermanText()
    {
        return "Möchten Sie das Laden aller Truppen zu beenden?";
    }

    protected override string getFrenchText()
    {
        return "Vous voulez terminer le chargement de toutes les troupes ?";
    }

    protected override string getTurkishText()
    {
        return "Bütün askerlerinin yüklenmesini bitirmek ister misin ?";
    }



}
