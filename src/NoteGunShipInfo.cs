/// <summary>
/// Provides the description note for the gunship dialog's getNote, one fixed text per language
/// override. The dialog creates an instance when asked and reads the text through the inherited
/// getText, so no state carries over between calls.
/// </summary>
public class NoteGunShipInfo : BaseLanguageAdapter
{
    protected override string getSpanishText()
    {
        return "El Cañon ofrece apoyo bélico en la batalla. Mejora el cañon para arrojar hechizos más poderosos";
    }

    protected override string getRussianText()
    {
        return "Артиллерийский корабль оказывает огневую поддержку во время сражений. Повышая уровень Артиллерийского корабля, вы сможете использовать более сильные заклинания.";
    }

    protected override string getEnglishText()
    {
        // The texts have no format placeholders, so unlike the gunship title they do not depend on
        // the building or its level.
        return "Gunship provides supporting fire power in battle. Upgrade Gunship to cast more powerful spells";
    }

    protected override string getItalianText()
    {
        return "La Nave di Pistola aumenta la potenza del fuoco in battaglia. Aggiorna la Nave di Pistola per aumentare la tua potenza.";
    }

    protected override string getChineseSimpleText()
    {
        return "武装直升机在战斗中提供支援火力。 升级武装直升机以施放更强大的法术";
    }

    protected override string getChineseTradText()
    {
        return "武裝直升機在戰鬥中提供支援火力升級武裝直升機以施放更強大的法術";
    }

    protected override string getJapaneseText()
    {
        return "ガンシップは戦闘時に援護射撃を行います。アップグレードをすると、より強力な魔法が利用可能になります。";
    }

    protected override string getGermanText()
    {
        return "Das Kanonenschiff bietet unterstützende Feuerkraft im Kampf. Verbessere das Kanonenschiff, um mächtigere Zauber zu bekommen. ";
    }

    protected override string getFrenchText()
    {
        return "Le Vaisseau Artilleur fournit une puissance de feu de soutien au combat. Améliorez le Vaisseau Artilleur pour lancer des sorts plus puissants";
    }

    protected override string getVietNamText()
    {
        return "Hạm đội cung cấp năng lượng trong các trận chiến.Nâng cấp hạm đội để sử dụng phép thuật nhiều hơn";
    }

    protected override string getDutchText()
    {
        return "Kanonschip biedt ondersteunende vuurkracht in de strijd. Upgrade kanonschip om krachtigere spreuken te gebruiken";
    }

    protected override string getTurkishText()
    {
        return "Silah gemisi savaşa destekleyici büyüler sağlar. Daha fazla büyü yapmak için Silah gemisini geliştir.";
    }
}
