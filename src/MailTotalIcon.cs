/*
 * Shows the mail count badge, hidden when there is no mail and otherwise showing the formatted
 * count; a static instance lets other code refresh it when mail arrives.
 */
using Sfs2X.Util;
using UnityEngine;
using UnityEngine.UI;

public class MailTotalIcon : MonoBehaviour {
	[Header("Image")]
	public Image img;
	[Header("Text")]
	public Text text;

	private static MailTotalIcon instance;

	/// <summary>
	/// Returns null until Start has run on an instance.
	/// </summary>
	public static MailTotalIcon getIns() {
		return instance;
	}

	// Use this for initialization
	void Start () {
		instance = this;
	}

	void OnEnable()
	{
		updateUI();
	}

	//update UI when mail come
	public void updateUI()
	{
		// A null mail list leaves the badge unchanged.
		if (RuntimeCenterData.mails != null)
		{
			int totalMail = RuntimeCenterData.mails.Count;
			if(totalMail == 0)
			{
				img.gameObject.SetActive(false);
			}
			else
			{
				img.gameObject.SetActive(true);
				text.text = GameUtils.formatNumber(totalMail);
			}
		}
	}
}
