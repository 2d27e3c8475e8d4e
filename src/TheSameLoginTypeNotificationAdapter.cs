/*
 * Supplies the warning asking the player to log in through the game center on the same platform.
 * Each of the twelve language getters returns a fixed literal, and the notification is always a
 * warning. The class keeps no fields, so output depends only on which language getter runs.
 */
using UnityEngine;

public class TheSameLoginTypeNotificationAdapter : BaseNotificationAdapter
{
    /// <summary>
    /// Nothing to initialise, since the message names no platform or account.
    /// </summary>
    public TheSameLoginTypeNotificationAdapter()
    {

    }
    protected override string getEnglishText()
    {
        return "Oops! Please login with your game center on the same platform.";
    }

    protected override string getSpanishText()
    {
        return "¡Ups! Por favor inicia sesión con su centro de juegos en la misma plataforma.";
    }

    protected override string getRussianText()
    {
        return "Ой! Пожалуйста, зайдите с помощью вашего игрового центра на той же платформе.";
    }

    protected override string getItalianText()
    {
        return "Oops! Ti preghiamo di accedere con il tuo centro giochi dalla stessa piattaforma.";
    }

    protected override string getChineseSimpleText()
    {
        return "哎呀！请在同一平台上与您的游戏中心登录。";
    }

    protected override string getChineseTradText()
    {
        return "哎呀！請在同一平台上與您的遊戲中心登錄。";
    }

    protected override string getJapaneseText()
    {
        // The Japanese literal names Game Center in Latin letters, while the other languages
        // translate the term.
        return "同じプラットフォームでGame Centerにログインしてください。";
    }

    protected override string getGermanText()
    {
        // The German literal ends with a space that stays in the returned text.
        return "Oops! Bitte logge Dich mit Deinem Spielcenter auf derselben Plattform ein. ";
    }

    protected override string getFrenchText()
    {
        return "Oups ! Veuillez vous connecter avec votre centre de jeu sur la même plateforme.";
    }

    protected override string getVietNamText()
    {
        return "Rất tiếc! Vui lòng đăng nhập với tài khoản của bạn trên cùng một hệ điều hành.";
    }

    protected override string getDutchText()
    {
        return "oeps! Log in met je gamecentrum op hetzelfde platform.";
    }

    protected override string getTurkishText()
    {
        return "Hata! Lütfen oyun merkezine aynı platform ile giriş yap.";
    }

    /// <summary>
    /// Warning every time.
    /// </summary>
    public override NotifyController.NotifyType getNotificationType()
    {
        return NotifyController.NotifyType.warning;
    }
}
