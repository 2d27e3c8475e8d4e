/// <summary>
/// Supplies a two-part localized notice: one line rejecting hackers and a second asking the player
/// for financial support, split by a newline in each string. Nine languages are overridden here.
/// Any other language gets the text from BaseLanguageAdapter through the inherited getText.
/// </summary>
public class NoteHackInAppLanguage : BaseLanguageAdapter
{
    public NoteHackInAppLanguage()
    {
    }

    protected override string getEnglishText()
    {
        // Spacing around the newline differs by language. English, Russian, Italian and simplified
        // Chinese put a space after it, German and French put one before it, and the others have
        // none.
        return "Hackers be gone! Our King employs only virtuous Knights!\n King says: Your financial support is critical to run the kingdom and finance more expeditions to unlock more contents!";
    }

    protected override string getSpanishText()
    {
        return "¡Váyanse hackers! ¡Nuestro rey emplea sólo caballeros virtuosos!\nNota del rey: Su apoyo financiero es crítico para manejar el reino y financiar más expediciones para desbloquear más contenidos!";
    }

    protected override string getRussianText()
    {
        return "Хакеры, убирайтесь прочь! Наш король нанимает только благородных рыцарей!\n Послание от короля: ваша финансовая помощь необходима для управления королевством и для финансирования экспедиций по поиску нового контента!";
    }

    protected override string getItalianText()
    {
        return "Andatevene Hacker! Il nostro Re mette in campo i nostri virtuosi Cavalieri!\n Nota del Re: Il tuo supporto finanziario è cruciale per governare il regno e finanziare più spedizioni per sbloccare maggiori contenuti!";
    }

    protected override string getChineseSimpleText()
    {
        return "黑客说再见吧！ 我们的国王只雇用有德性的骑士！\n 国王的注意事项：您的财务支持对于运行国家是至关重要的，并为更多的探险提供财务支持以解锁更多的内容！";
    }

    protected override string getChineseTradText()
    {
        return "黑客說再見吧！我們的國王只僱用有德性的騎士！\n國王的注意事項：你的財務支持對於運行國家是至關重要的，並為更多的探險提供財務支持以解鎖更多的內容！";
    }

    protected override string getJapaneseText()
    {
        return "臆病者は立ち去るべし！王は本物の騎士のみをご所望である。\n騎士よ、王国をより一層繁栄させ、さらなる探検に出かける足がかりとするために資金的援助は極めて重要であるぞ！";
    }

    protected override string getGermanText()
    {
        return "Hacker raus! Unser König beschäftigt nur tugendhafte Ritter! \nBotschaft des Königs: Deine finanzielle Unterstützung ist entscheidend, um das Königreich zu leiten, weitere Expeditionen zu finanzieren und mehr Inhalte freizuschalten!";
    }

    protected override string getFrenchText()
    {
        return "Allez vous en pirates ! Notre Roi n'emploie que des Chevaliers vertueux ! \nNote du Roi : Votre soutien financier est essentiel pour diriger le royaume et financer plus d'expéditions pour débloquer plus de contenu !";
    }
}
