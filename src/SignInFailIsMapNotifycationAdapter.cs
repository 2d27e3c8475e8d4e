/*
 * Warning text saying that connecting the account failed because the account is already linked to
 * Google Service or Game Center. Only the English, Dutch and Turkish texts are overridden; the
 * category is warning.
 */
using UnityEngine;

public class SignInFailIsMapNotifycationAdapter : BaseNotificationAdapter 
{
	public SignInFailIsMapNotifycationAdapter ()
	{		
	}

	protected override string getEnglishText() {
        return "Connect account failed. This account is map with Google Service or Game Center.";
	}

    protected override string getDutchText()
    {
        return "Verbindingsaccount mislukt. Dit account is gekoppeld aan Google Service of Game Center.";
    }

    protected override string getTurkishText()
    {
        return "Hesap bağlanılamadı. Bu hesap Google Hizmetler veya Oyun Merkezi ile eşleştirilmiştir.";
    }

    public override NotifyController.NotifyType getNotificationType()
	{
		return NotifyController.NotifyType.warning;
	}

}
