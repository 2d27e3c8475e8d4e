/*
 * Holds the shop's welcome note in twelve languages, one fixed sentence per BaseLanguageAdapter
 * hook. Each override returns a constant, so callers always get the same note for a given
 * language, and the class keeps no state and needs no constructor arguments.
 */
using UnityEngine;

public class NoteShopDialogLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "Welcome to my Evil Storage. Catch anything, you need";
    }

    protected override string getSpanishText()
    {
        return "Bienvenido a mi almacén Malvado. Atrapa cualquier cosa que necesites";
    }

    protected override string getRussianText()
    {
        return "Добро пожаловать в мой Злодейский магазин. Выбирай, что тебе нужно!";
    }

    protected override string getItalianText()
    {
        return "Benvenuto nel mio Magazzino Demoniaco. Prendi tutto ciò di cui hai bisogno";
    }

    protected override string getChineseSimpleText()
    {
        return "欢迎来到我的邪恶存储。抓住任何东西，你需要";
    }

    protected override string getChineseTradText()
    {
        return "歡迎來到我的邪惡存儲。 抓住任何東西，你需要";
    }

    protected override string getJapaneseText()
    {
        return "イーヴィルストレージへようこそ。お好きなものをなんでもどうぞ！！";
    }

    protected override string getGermanText()
    {
        return "Willkommen in meinem bösen Lager. Nimm alles, was Du brauchst";
    }

    protected override string getFrenchText()
    {
        return "Bienvenue dans mon Entrepôt Maléfique. Chope n'importe quoi dont tu as besoin !";
    }

    protected override string getVietNamText()
    {
        return "Chào mừng bạn đến với cửa hàng của tôi. Bắt bất cứ thứ gì, bạn cần";
    }

    protected override string getDutchText()
    {
        return "Welkom bij mij boosaardige opslag, grijp alles wat je wil!";
    }

    protected override string getTurkishText()
    {
        return "Kötü Depoma hoşgeldin. İhtiyacın olan her şeyi alabilirsin!";
    }
}
