/// <summary>
/// Returns the login label in twelve languages, with one override for each: English, Spanish,
/// Russian, Italian, Simplified and Traditional Chinese, Japanese, German, French, Vietnamese,
/// Dutch and Turkish. Both Chinese getters return the same text, and Dutch reuses the English word
/// "Login".
/// </summary>
public class LoginLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "Login";
    }

    protected override string getSpanishText()
    {
        return "Iniciar sesión";
    }

    protected override string getRussianText()
    {
        return "Войти";
    }

    protected override string getItalianText()
    {
        return "Accedi";
    }

    protected override string getChineseSimpleText()
    {
        return "登入";
    }

    protected override string getChineseTradText()
    {
        return "登入";
    }

    protected override string getJapaneseText()
    {
        return "ログイン";
    }

    protected override string getGermanText()
    {
        return "Anmelden";
    }

    protected override string getFrenchText()
    {
        return "Connexion";
    }

    protected override string getVietNamText()
    {
        return "Đăng Nhập";
    }

    protected override string getDutchText()
    {
        return "Login";
    }

    protected override string getTurkishText()
    {
        return "Giriş Yap";
    }
}
