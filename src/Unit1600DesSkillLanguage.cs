/*
 * Returns a fixed description of the Dark Warriors' armour in twelve languages, with no
 * placeholders and no battle constants read. Each override is a single literal, so the texts
 * contain no numbers and need no setup call before use.
 */
using UnityEngine;

public class Unit1600DesSkillLanguage : BaseLanguageAdapter
{
    /// <summary>
    /// Empty constructor: there are no fields to initialise, because every text is constant.
    /// </summary>
    public Unit1600DesSkillLanguage()
    {
    }
    protected override string getSpanishText()
    {
        return "Las antiguas armaduras y escudos de los Guerreros Oscuros bloquéan algo de los daños antes de ser destruidos";
    }

    protected override string getRussianText()
    {
        return "Когда эти тёмные воины оказываются на грани уничтожения, их древние доспехи и щиты начинают блокировать некоторые удары";
    }

    protected override string getEnglishText()
    {
        return "Dark Warriors' Ancient armors and shields block some damages before they are destroyed";
    }

    protected override string getItalianText()
    {
        return "Le armature e gli scudi dei Vecchi Guerrieri Oscuri bloccano alcuni danni prima di essere distrutti";
    }

    protected override string getChineseSimpleText()
    {
        return "黑暗骷髅战士的古代盔甲和盾牌在被毁坏之前就会受到一些损害";
    }

    protected override string getChineseTradText()
    {
        return "黑暗骷髏戰士的古代盔甲和盾牌在被毀壞之前就會受到一些損害";
    }

    protected override string getJapaneseText()
    {
        // The Japanese literal has an embedded line break, which splits it over two lines.
        return "古よりの暗黒戦士のアーマーやシールドが、\n破壊されるまで攻撃から身を守る";
    }

    protected override string getGermanText()
    {
        return "Die antiken Rüstungen und Schilder der dunklen Krieger blockieren einige Schäden, bevor sie zerstört werden  ";
    }

    protected override string getFrenchText()
    {
        return "Les armures et boucliers antiques des Guerriers Noirs bloquent certains dommages avant qu'ils ne soient détruits.";
    }

    protected override string getVietNamText()
    {
        return "Dark Warriors 'Ancient có giáp và lá chắn giúp chặn một số thiệt hại trước khi chúng bị phá hủy";
    }

    protected override string getDutchText()
    {
        return "De oude pantsers en schilden van donkere krijgers blokkeren enige schade voordat ze worden vernietigd";
    }

    protected override string getTurkishText()
    {
        return "Karanlık Savaşçıların Antik zırhları ve kalkanları yok edilmeden önce biraz hasar engeller.";
    }
}
