/*
 * Supplies the verb for reinforcing in twelve languages, each as a fixed string with no
 * placeholders. ReinforceAllDialog reads it through the inherited getText and uses it for both the
 * dialog title and the gold reinforce label.
 */
using System.Security.Cryptography.X509Certificates;
using UnityEngine;

public class ReinforceLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "Reinforce";
    }

    protected override string getSpanishText()
    {
        // This Spanish entry is lowercase, unlike most of the others, so it appears as written
        // wherever it is used.
        return "reforzar";
    }

    protected override string getRussianText()
    {
        return "Укрепление";
    }

    protected override string getItalianText()
    {
        return "Rafforzare";
    }

    protected override string getChineseSimpleText()
    {
        return "加强";
    }

    protected override string getChineseTradText()
    {
        return "加強";
    }

    protected override string getJapaneseText()
    {
        return "強化";
    }

    protected override string getGermanText()
    {
        return "verstärken";
    }

    protected override string getFrenchText()
    {
        return "Renforcer";
    }

    protected override string getVietNamText()
    {
        return "Tuyển mộ";
    }

    protected override string getDutchText()
    {
        return "Versterken";
    }

    protected override string getTurkishText()
    {
        return "Takviye";
    }
}
