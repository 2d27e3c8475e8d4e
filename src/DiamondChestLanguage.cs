/*
 * Supplies the localized name of a chest from its size code by overriding twelve language hooks of
 * BaseLanguageAdapter. The size given to the constructor picks the text in every language: 1 is
 * small, 2 medium and 3 big. Any other size falls back to the base class English text, including
 * from the non-English hooks.
 */
using UnityEngine;

public class DiamondChestLanguage : BaseLanguageAdapter
{
    /// <summary>
    /// Size code fixed at construction; only 1, 2 and 3 map to chest names.
    /// </summary>
    private int _size;
    private bool isMedium = false;
    public DiamondChestLanguage(int size)
    {
        _size = size;
    }
    /// <summary>
    /// For example, new DiamondChestLanguage(2) returns "Medium chest" here, and new
    /// DiamondChestLanguage(5) reaches the base call at the end.
    /// </summary>
    protected override string getEnglishText()
    {
        if (_size == 1)
        {
            return "Small chest";
        }
        if (_size == 2)
        {
            return "Medium chest";
        }
        if (_size == 3)
        {
            return "Big chest";
        }
        // Sizes such as 0, 4 or negative values defer to the base class English text.
        return base.getEnglishText();
    }

    protected override string getSpanishText()
    {
        if (_size == 1)
        {
            return "Cofre pequeño";
        }
        if (_size == 2)
        {
            return "Cofre mediano";
        }
        if (_size == 3)
        {
            return "Cofre grande";
        }
        // As in every hook below, the fallback for an unknown size is the base class English text,
        // not a text in this language.
        return base.getEnglishText();
    }

    protected override string getRussianText()
    {
        if (_size == 1)
        {
            return "Маленький сундук";
        }
        if (_size == 2)
        {
            return "Средний сундук";
        }
        if (_size == 3)
        {
            return "Большой сундук";
        }
        return base.getEnglishText();
    }

    protected override string getItalianText()
    {
        if (_size == 1)
        {
            return "Cassa piccola";
        }
        if (_size == 2)
        {
            return "Cassa media";
        }
        if (_size == 3)
        {
            return "Cassa grande";
        }
        return base.getEnglishText();
    }

    protected override string getChineseSimpleText()
    {
        if (_size == 1)
        {
            return "小箱";
        }
        if (_size == 2)
        {
            return "中等箱";
        }
        if (_size == 3)
        {
            return "大箱";
        }
        return base.getEnglishText();
    }

    /// <summary>
    /// Traditional Chinese returns the same three strings as the simplified hook.
    /// </summary>
    protected override string getChineseTradText()
    {
        if (_size == 1)
        {
            return "小箱";
        }
        if (_size == 2)
        {
            return "中等箱";
        }
        if (_size == 3)
        {
            return "大箱";
        }
        return base.getEnglishText();
    }

    /// <summary>
    /// Japanese names the size and then the chest, the same pattern used by the other hooks.
    /// </summary>
    protected override string getJapaneseText()
    {
        if (_size == 1)
        {
            return "小さな宝箱";
        }
        if (_size == 2)
        {
            return "中くらいの宝箱";
        }
        if (_size == 3)
        {
            return "大きな宝箱";
        }
        return base.getEnglishText();
    }

    protected override string getGermanText()
    {
        if (_size == 1)
        {
            return "Kleine Truhe";
        }
        if (_size == 2)
        {
            return "Mittlere Truhe";
        }
        if (_size == 3)
        {
            return "Große Truhe";
        }
        return base.getEnglishText();
    }

    protected override string getFrenchText()
    {
        if (_size == 1)
        {
            return "Petit coffre";
        }
        if (_size == 2)
        {
            return "Moyen coffre";
        }
        if (_size == 3)
        {
            return "Grand coffre";
        }
        return base.getEnglishText();
    }

    protected override string getVietNamText()
    {
        if (_size == 1)
        {
            return "Rương nhỏ";
        }
        if (_size == 2)
        {
            return "Rương vừa";
        }
        if (_size == 3)
        {
            return "Rương lớn";
        }
        return base.getEnglishText();
    }

    protected override string getDutchText()
    {
        if (_size == 1)
        {
            return "Kleine kist";
        }
        if (_size == 2)
        {
            return "Gemiddelde kist";
        }
        if (_size == 3)
        {
            return "Grote kist";
        }
        return base.getEnglishText();
    }

    /// <summary>
    /// Turkish capitalizes both words of each name; sizes outside 1 to 3 still end in the English
    /// fallback.
    /// </summary>
    protected override string getTurkishText()
    {
        if (_size == 1)
        {
            return "Küçük Sandık";
        }
        if (_size == 2)
        {
            return "Orta Sandık";
        }
        if (_size == 3)
        {
            return "Büyük Sandık";
        }
        return base.getEnglishText();
    }
}
