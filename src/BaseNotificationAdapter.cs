/*
 * Turns a language adapter into a notification: show() takes the localized text from getText and
 * passes it, with a severity type, to NotifyController.addMessage. Subclasses override only the
 * text hooks and, where needed, the type.
 */
using UnityEngine;

public class BaseNotificationAdapter : BaseLanguageAdapter
{
	/// <summary>
	/// The default severity is info; subclasses that override this, such as
	/// BattleReplayNotification, use warning.
	/// </summary>
	public virtual NotifyController.NotifyType getNotificationType()
	{
		return NotifyController.NotifyType.info;
	}

	public void show()
	{
		NotifyController.addMessage(getText(), getNotificationType());
	}
}


/// <summary>
/// Only English, Vietnamese, Dutch and Turkish are overridden; other languages fall back to the
/// inherited text.
/// </summary>
public class BattleReplayNotification : BaseNotificationAdapter
{
	protected override string getEnglishText()
	{
		return "Replay battle!";
	}

	protected override string getVietNamText()
	{
		return "Xem lại!";
	}

	protected override string getDutchText()
	{
		return "speel gevecht opnieuw!";
	}

	protected override string getTurkishText()
	{
		return "Savaş yeniden!";
	}

	public override NotifyController.NotifyType getNotificationType()
	{
		return NotifyController.NotifyType.warning;
	}
}
