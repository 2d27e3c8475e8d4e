/*
 * Builds a personalised warning that time ran out before a battle could start. The constructor
 * keeps the player's name, and each language getter formats it into a translated template at call
 * time. The result therefore reflects the name given when the adapter was created.
 * getNotificationType returns warning in every case.
 */
using UnityEngine;
using System;
public class OvertimeStartBattleNotificationAdapter : BaseNotificationAdapter
{
    /// <summary>
    /// The only state in the class; each template places it at {0}.
    /// </summary>
    private String myName;
    /// <summary>
    /// No null or empty check here. string.Format turns a null argument into an empty string, so
    /// the message would read "Sorry , out of time you can't start battle!".
    /// </summary>
    public OvertimeStartBattleNotificationAdapter(string myName)
    {
        this.myName = myName;
    }

    protected override string getEnglishText()
    {
        // With myName "Player1" this returns "Sorry Player1, out of time you can't start battle!".
        // The name is passed as an argument, so any braces it contains are printed as they are.
        return string.Format("Sorry {0}, out of time you can't start battle!", myName);
    }

    protected override string getSpanishText()
    {
        return string.Format("¡Perdón {0}, se acabó el tiempo, no puedes iniciar la batalla!", myName);
    }

    protected override string getRussianText()
    {
        return string.Format("Очень жаль, {0}, но время вышло, вы не можете начать битву!", myName);
    }

    protected override string getItalianText()
    {
        return string.Format("Ci dispiace {0}, il tempo è scaduto, non puoi iniziare la battaglia!", myName);
    }

    protected override string getChineseSimpleText()
    {
        return string.Format("对不起{0}，时间已到，你无法开始战斗！", myName);
    }

    protected override string getChineseTradText()
    {
        return string.Format("對不起{0}，時間已到，你無法開始戰鬥！", myName);
    }

    protected override string getJapaneseText()
    {
        // The Japanese template puts the name before the honorific さん, so the name's position
        // differs from the English one. Any template change has to keep exactly one {0} per
        // language.
        return string.Format("申し訳ありません、{0}さん。時間切れのため、バトルを開始できません！", myName);
    }

    protected override string getGermanText()
    {
        return string.Format("Sorry {0}, die Zeit ist abgelaufen, Du kannst keinen Kampf starten!", myName);
    }

    protected override string getFrenchText()
    {
        return string.Format("Désolé {0}, le temps est écoulé, vous ne pouvez pas lancer la bataille !", myName);
    }

    protected override string getVietNamText()
    {
        return string.Format("Rất tiếc {0}, thời gian bạn đã hết, bạn không thể bắt đầu trận chiến!", myName);
    }

    protected override string getDutchText()
    {
        return string.Format("Sorry {0}, out of time die u strijd niet starten!", myName);
    }

    protected override string getTurkishText()
    {
        return string.Format("Üzgünüm {0}, savaş başlatamıyor zamanın dışında!", myName);
    }

    /// <summary>
    /// Constant warning type.
    /// </summary>
    public override NotifyController.NotifyType getNotificationType()
    {
        return NotifyController.NotifyType.warning;
    }

}
