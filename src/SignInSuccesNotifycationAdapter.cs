/*
 * Informational text confirming that the account connected. Only the English, Dutch and Turkish
 * texts are overridden, and no state is kept.
 */
using UnityEngine;

public class SignInSuccesNotifycationAdapter : BaseNotificationAdapter 
{
	public SignInSuccesNotifycationAdapter ()
	{		
	}

	protected override string getEnglishText() {
        return "Connect account success";
	}

    protected override string getDutchText()
    {
        return "Verbindien van eht account succesvol";
    }

    protected override string getTurkishText()
    {
        return "Hesap bağlama başarılı";
    }

    public override NotifyController.NotifyType getNotificationType()
	{
		return NotifyController.NotifyType.info;
	}

}
