/*
 * Supplies the warning that the opponent is online and cannot be attacked now. Every override
 * returns a constant translation, and getNotificationType always answers warning. No fields exist,
 * so the same instance gives the same result each time.
 */
using UnityEngine;

public class EnemyIsOnlineNotifycationAdapter : BaseNotificationAdapter
{
    /// <summary>
    /// No parameters and no state, since nothing in the message varies.
    /// </summary>
    public EnemyIsOnlineNotifycationAdapter()
    {

    }

    protected override string getEnglishText()
    {
        return "Your enemy is now online, you can not attack now!";
    }

    protected override string getVietNamText()
    {
        return "Đối thủ của bạn đang hoạt động, nên bạn không thể đánh!";
    }

    protected override string getSpanishText()
    {
        return "Tu enemigo ya está en línea, ¡no puedes atacar ahora!";
    }

    protected override string getRussianText()
    {
        return "Ваш противник находится онлайн. Вы не можете атаковать сейчас!";
    }

    protected override string getItalianText()
    {
        return "Il tuo nemico è online, ora non puoi attaccare!";
    }

    protected override string getChineseSimpleText()
    {
        return "你的敌人现在在线，你现在不能攻击！";
    }

    protected override string getChineseTradText()
    {
        return "你的敵人現在在線，你現在不能攻擊！";
    }

    protected override string getJapaneseText()
    {
        return "あなたの敵は今オンライン状態なので、攻撃することができません！";
    }

    protected override string getGermanText()
    {
        // The German literal ends with a space, which the caller receives as part of the text.
        return "Dein Feind ist momentan online, Du kannst jetzt nicht angreifen! ";
    }

    protected override string getFrenchText()
    {
        return "Votre ennemi est maintenant en ligne, vous ne pouvez pas attaquer maintenant !";
    }

    protected override string getDutchText()
    {
        return "Je vijand is nu online, je kunt nu niet aanvallen!";
    }

    protected override string getTurkishText()
    {
        return "Düşmanın şu an çevrimiçi, şimdi saldıramazsın!";
    }

    /// <summary>
    /// Always warning, matching the blocked-attack meaning of the message.
    /// </summary>
    public override NotifyController.NotifyType getNotificationType()
    {
        return NotifyController.NotifyType.warning;
    }
}
