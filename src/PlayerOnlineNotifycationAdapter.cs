/*
 * Builds the warning that an attack is blocked while the named player is online. The name is
 * captured once by the constructor and inserted through string.Format by every overridden language
 * getter. Word order varies per language: the Chinese, Japanese and Turkish texts put the name
 * first.
 */
using UnityEngine;

public class PlayerOnlineNotifycationAdapter : BaseNotificationAdapter {
	/// <summary>
	/// Set only in the constructor and never changed afterwards; each getter reads it when the text
	/// is built.
	/// </summary>
	private string userName;
	public PlayerOnlineNotifycationAdapter (string userName)
	{
		this.userName = userName;
	}

	protected override string getEnglishText ()
	{
		// For example, a userName of "Rin" gives "Can not attack while Rin is online". If userName
		// is null, string.Format inserts an empty string.
		return string.Format("Can not attack while {0} is online", userName);
	}
	
	protected override string getVietNamText ()
	{
		return string.Format("Không thể đánh trong khi {0} đang hoạt động", userName);
	}
	
	protected override string getSpanishText ()
	{
		return string.Format("No se puede atacar mientras {0} está en línea", userName);
	}
	
	protected override string getRussianText ()
	{
		return string.Format("Нельзя атаковать, когда {0} находится онлайн.", userName);
	}
	
	protected override string getItalianText ()
	{
		return string.Format("Impossibile attaccare {0} mentre è online", userName);
	}
	
	protected override string getChineseSimpleText ()
	{
		return string.Format("{0}在线时不能攻击", userName);
	}
	
	protected override string getChineseTradText ()
	{
		return string.Format("{0}在線時不能攻擊", userName);
	}
	
	protected override string getJapaneseText ()
	{
		return string.Format ("{0}さんがオンラインの間は攻撃できません", userName);
	}

	protected override string getGermanText ()
	{
		return string.Format ("Kann nicht angreifen, solange {0} online ist", userName);
	}

	protected override string getFrenchText ()
	{
		return string.Format("Impossible d'attaquer pendant que {0} est en ligne", userName);
	}

    protected override string getDutchText()
    {
        return string.Format("Kan niet aanvallen terwijl {0} online is", userName);
    }

    protected override string getTurkishText()
    {
        return string.Format("{0} çevrimiçiyken saldıramazsın.", userName);
    }

    public override NotifyController.NotifyType getNotificationType()
	{
		return NotifyController.NotifyType.warning;
	}
}
