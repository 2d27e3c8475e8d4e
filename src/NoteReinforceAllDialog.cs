/*
 * Supplies the description line of the reinforce-all dialog in twelve languages. Each override
 * returns a fixed prompt ending just before the amount. ReinforceAllDialog reads it through the
 * inherited getText and puts it in its desc text, while the gold and diamond amounts sit in their
 * own fields.
 */
using System.Security.Cryptography.X509Certificates;
using UnityEngine;

public class NoteReinforceAllDialog : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "Would you like to reinforce your warships with: ";
    }

    protected override string getVietNamText()
    {
        return "Bạn có muốn tuyển mộ của các tàu chiến bằng: ";
    }

    protected override string getDutchText()
    {
        return "Wilt u uw oorlogsschepen versterken met:";
    }

    protected override string getSpanishText()
    {
        return "Te gustaría reforzar tus buques de guerra con:";
    }

    protected override string getRussianText()
    {
        return "Вы хотели бы укрепить ваши корабли с:";
    }

    protected override string getItalianText()
    {
        return "Vuoi rinforzare il tuo navi da guerra con:";
    }

    protected override string getChineseSimpleText()
    {
        return "你想加强你的战舰:";
    }

    protected override string getChineseTradText()
    {
        return "你想加強你的戰艦:";
    }

    protected override string getJapaneseText()
    {
        return "軍艦を強化したいです。";
    }

    protected override string getGermanText()
    {
        return "Möchten Sie Ihre Kriegsschiffe mit verstärken:";
    }

    protected override string getFrenchText()
    {
        // The non-breaking space before the colon follows French punctuation spacing and keeps the
        // colon on the same line as the preceding word.
        return "Vous souhaitez renforcer vos navires de guerre avec\u00A0:";
    }

    protected override string getTurkishText()
    {
        return "Savaş gemilerini bunlarla takviye etmek ister misin:";
    }
}
