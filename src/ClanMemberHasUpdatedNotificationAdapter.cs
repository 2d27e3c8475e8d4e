/*
 * Builds a warning notification that greets the stored nickname and says the clan member total has
 * updated. Every language override returns the same English sentence.
 */
using UnityEngine;

public class ClanMemberHasUpdatedNotificationAdapter : BaseNotificationAdapter
{
	private string nickname;
	
	public ClanMemberHasUpdatedNotificationAdapter(string nickname)
	{
		this.nickname = nickname;
	}

	protected override string getChineseSimpleText ()
	{
		// The nickname fills the {0} slot, and a null nickname formats as an empty string.
		return string.Format("Hi {0}! Total of clan members has updated.", nickname);
	}

	protected override string getEnglishText ()
	{
		return string.Format("Hi {0}! Total of clan members has updated.", nickname);
	}

	protected override string getKoreanText ()
	{
		return string.Format("Hi {0}! Total of clan members has updated.", nickname);
	}

	protected override string getRussianText ()
	{
		return string.Format("Hi {0}! Total of clan members has updated.", nickname);
	}

	protected override string getSpanishText ()
	{
		return string.Format("Hi {0}! Total of clan members has updated.", nickname);
	}

	public override NotifyController.NotifyType getNotificationType ()
	{
		return NotifyController.NotifyType.warning;
	}
}
