/*
 * Returns the fixed skill description for unit 3600, which shoots two arrows at once, in each
 * supported language. Every override is a plain literal with no placeholders and no settings
 * lookup, so nothing is computed and the text does not change with battle tuning. The number of
 * arrows is written into each translation, so it must be edited in every language if the skill
 * changes.
 */
using UnityEngine;

public class Unit3600DesSkillLanguage : BaseLanguageAdapter
{
    protected override string getSpanishText()
    {
        return "El Arquero Oscuro pasa todos sus años en la tumba practicando una técnica mortal: Disparar dos flechas a la vez";
    }

    protected override string getRussianText()
    {
        return "Тёмные лучники целую вечность тренировались в своих склепах и выучились смертоносному приёму: пускать одновременно две стрелы.";
    }

    protected override string getEnglishText()
    {
        return "Dark Archer spend all their years in the tomb to practice one deadly technique: shooting two arrows at once.";
    }

    protected override string getItalianText()
    {
        return "L'arciere nero passa tutto il suo tempo nella tomba per allenarsi su un'unica tecnica mortale: lanciare due frecce insieme.";
    }

    protected override string getChineseSimpleText()
    {
        return "黑暗弓箭手花了他们的时间在坟墓里练习一个致命的技术：一次射出两个箭头。";
    }

    protected override string getChineseTradText()
    {
        return "黑暗弓箭手花了他們的時間在墳墓裡練習一個致命的技術：一次射出兩個箭頭。";
    }

    protected override string getJapaneseText()
    {
        // The embedded \n splits the Japanese text into two lines where it is displayed.
        return "闇の射手は、墓場での訓練で培った、\n同時2本発射の技を使いこなす";
    }

    protected override string getGermanText()
    {
        return "Der dunkle Bogenschütze verbringt sein ganzes Leben in der Gruft, um eine tödliche Technik zu üben: zwei Pfeile aus einmal zu schießen.";
    }

    protected override string getFrenchText()
    {
        return "Les Archers Noirs passent toutes ses années dans la tombe pour pratiquer une technique mortelle : tirer deux flèches à la fois.";
    }

    protected override string getVietNamText()
    {
        return "Dark Archer dành tất cả thời gian của mình ở trong lăng mộ để thực hiện một kỹ thuật chết người: bắn hai mũi tên cùng một lúc.";
    }

    protected override string getDutchText()
    {
        return "Donkere boogschutter brengen al hun jaren door in het graf om een dodelijke techniek te oefenen: twee pijlen tegelijk schieten.";
    }

    protected override string getTurkishText()
    {
        return "Karanlık Okçu mezardaki bütün yıllarını tek bir ölümcül teknik üzerine çalışarak harcadı: aynı anda iki ok atmak.";
    }
}
