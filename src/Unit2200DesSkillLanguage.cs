/*
 * Builds the piercing-fireball description in eleven languages from two battle constants. Each
 * text method calls setData to refresh both fields and then formats them. {0} is the maximum
 * number of lines pierced and {1} is the damage reduction per line as a percentage.
 */
using UnityEngine;

public class Unit2200DesSkillLanguage: BaseLanguageAdapter
{
    /// <summary>
    /// Maximum number of lines, read as an int from "Unit 2200 Cross Count" and shown unchanged.
    /// </summary>
    private int crossCount;
    /// <summary>
    /// Per-line reduction in percent: 0.25 is stored as 25. With a count of 3, the English text
    /// reads "Max 3 lines" and "reduce 25% damage per line".
    /// </summary>
    private float reduceDamagePerCross;

    public Unit2200DesSkillLanguage()
    {
    }

    /// <summary>
    /// Public, and called at the start of every getter. Both fields are overwritten each time, so
    /// repeated calls give the same text unless the constants change.
    /// </summary>
    public void setData()
    {
        crossCount = BattleConstant.getInt("Unit 2200 Cross Count");
        reduceDamagePerCross = BattleConstant.getFloat("Unit 2200 Reduce Per Cross") * 100;
    }

    protected override string getSpanishText()
    {
        setData();
        return string.Format(
            "Las poderosas bolas de fuego del mago tienen posibilidades de atravesar las líneas enemigas (Máx {0} líneas), causando múltiples daños (reduce {1}% el daño por líneas).",
            crossCount, reduceDamagePerCross);
    }

    protected override string getRussianText()
    {
        setData();
        return string.Format(
            "Мощная магия может проникнуть в ряды врагов (макс. на {0} рядов), нанося дополнительный урон (уменьшается на {1}% с каждой дополнительной линией)",
            crossCount, reduceDamagePerCross);
    }

    protected override string getEnglishText()
    {
        setData();
        return string.Format(
            "Powerful wizard's fireballs have chances to pierce through enemy lines (Max {0} lines), causing multiple damages (reduce {1}% damage per line)",
            crossCount, reduceDamagePerCross);
    }

    protected override string getItalianText()
    {
        setData();
        return string.Format(
            "Le potenti palle di fuoco del Mago hanno la probabilità di infilarsi tra le schiere nemiche (massimo {0} linee), causando danni multipli (riduce il danno del {1}% per ogni linea)",
            crossCount, reduceDamagePerCross);
    }

    protected override string getChineseSimpleText()
    {
        setData();
        // The Chinese templates embed a line break after the first clause.
        return string.Format(
            "强大的向导的火球有机会穿过敌方线（最多{0}条线），\n造成多重伤害（每线减少{1}％的伤害）",
            crossCount, reduceDamagePerCross);
    }

    protected override string getChineseTradText()
    {
        setData();
        return string.Format(
            "強大的嚮導的火球有機會穿過敵方線（最多{0}條線），\n造成多重傷害（每線減少{1}％的傷害）",
            crossCount, reduceDamagePerCross);
    }

    protected override string getGermanText()
    {
        setData();
        return string.Format(
            "Die mächtigen Feuerbälle des Zauberers können feindliche Linien durchbrechen (max. {0} Linien) und mehrfachen Schaden verursachen (Schaden pro Linie wird um {1}% reduziert)",
            crossCount, reduceDamagePerCross);
    }

    protected override string getFrenchText()
    {
        setData();
        return string.Format(
            "Les boules de feu puissantes du magicien ont des chances de percer les lignes ennemies (Max {0} lignes), causant des dommages multiples (réduisez les dommages de {1}% par ligne)",
            crossCount, reduceDamagePerCross);
    }

    protected override string getVietNamText()
    {
        setData();
        return string.Format(
            "Quả cầu lửa phép thuật mạnh mẽ có cơ hội xuyên qua các kẻ thù (Max {0} hàng dọc), gây ra nhiều thiệt hại (giảm {1}% thiệt hại trên mỗi hàng)",
            crossCount, reduceDamagePerCross);
    }

    protected override string getDutchText()
    {
        setData();
        return string.Format(
            "Krachtige tovenaarsvuurballen hebben kansen om door vijandelijke linies te dringen (max. {0} lijnen), waardoor meerdere schade ontstaat ({1}% schade per regel verminderen)",
            crossCount, reduceDamagePerCross);
    }

    protected override string getTurkishText()
    {
        setData();
        // Turkish places the sign before {1}, giving "%25" for the example.
        return string.Format(
            "Güçlü büyücünün ateştoplarının düşman hatlarını delip (azami {0} sıra) çoklu hasar verme (sıra başına hasar %{1}azalır) olasılığı vardır",
            crossCount, reduceDamagePerCross);
    }
}
