/*
 * Reports that one clan member was kicked by another, in English and Vietnamese, as a warning.
 */
using UnityEngine;

public class ClanKickedNotificationAdapter : BaseNotificationAdapter {

	/// <summary>
	/// The string.Empty initializers are always replaced by the constructor, so a null argument
	/// leaves the field null, which string.Format prints as nothing.
	/// </summary>
	private string userKicked = string.Empty;
	private string userKick = string.Empty;

	public ClanKickedNotificationAdapter(string userKicked, string userKick) {
		this.userKicked = userKicked;
		this.userKick = userKick;
	}

	protected override string getEnglishText() {
		// For example, ("Ana", "Leo") gives "Ana was kicked by Leo": the kicked user comes first.
		return string.Format("{0} was kicked by {1}", userKicked, userKick);
	}

	protected override string getVietNamText() {
		return string.Format("{0} bị kích bởi {1}", userKicked, userKick);
	}

	public override NotifyController.NotifyType getNotificationType() {
		return NotifyController.NotifyType.warning;
	}
}
