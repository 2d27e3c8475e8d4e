/// <summary>
/// Provides the description note returned by the cannon tower dialog's getNote. Each override
/// returns one language's fixed sentence, and the dialog builds a new instance and calls the
/// inherited getText to obtain it.
/// </summary>
public class NoteCannonTowerInfo : BaseLanguageAdapter
{
    protected override string getSpanishText()
    {
        return "Dispara bolas de cañón que ocasionan daños a grandes áreas al inicio de cada ronda";
    }

    protected override string getRussianText()
    {
        return "Стреляет ядрами, нанося урон на большой территории в начале каждого раунда.";
    }

    /// <summary>
    /// These texts are plain strings with no format placeholders, so unlike the title classes this
    /// note needs no building and reads the same at every level.
    /// </summary>
    protected override string getEnglishText()
    {
        return "Shoots a cannonball that causes a large area damage at the beginning of each round.";
    }

    protected override string getItalianText()
    {
        return "Spara palle di cannone che causano danni su vasta area all'inizio di ciascun turno.";
    }

    protected override string getChineseSimpleText()
    {
        return "击炮弹，在每轮开始时造成大面积伤害。";
    }

    protected override string getChineseTradText()
    {
        return "擊砲彈，在每輪開始時造成大面積傷害。";
    }

    protected override string getJapaneseText()
    {
        return "各ラウンドのはじめに、広範囲にダメージを及ぼす、大砲を放つ。";
    }

    protected override string getGermanText()
    {
        return "Schießt Kanonenkugel, die zu Beginn jeder Runde großflächigen Schaden verursacht.";
    }

    protected override string getFrenchText()
    {
        return "Tire un boulet de canon qui cause des dommages dans une grande zone au début de chaque tour.";
    }

    protected override string getVietNamText()
    {
        return "Bắn một quả cầu lửa gây 1 lượng sát thương lớn ở đầu vòng";
    }

    protected override string getDutchText()
    {
        return "Schiet een kanonskogel af die aan het begin van elke ronde grote schade aanricht.";
    }

    protected override string getTurkishText()
    {
        return "Her turun başında geniş alan hasarı veren bir gülle ateşler.";
    }
}
