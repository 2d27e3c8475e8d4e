/*
 * Shows how many clan war attacks the player has left by switching between a "Text" child and a
 * "Panel" of pips. Awake sets the label and registers with ClanWarController for opponent-id and
 * member-turn changes. OnDestroy removes both registrations.
 */
using UnityEngine;
using UnityEngine.UI;

public class ClanWarAttackAvailable : MonoBehaviour, IAtkCampIdChangedHandler, IClanWarTurnChangedHandler
{
	private Transform trans_attackAvailable;

	private void Awake()
	{
		this.gameObject.GetComponent<Text>().text = new AttackAvailableLanguage().getText();
		// Cached because both handlers toggle this panel and its children.
		this.trans_attackAvailable = this.transform.Find("Panel");
		ClanWarController.instance.addAtkCampIdChangedHandler(this);
		ClanWarController.instance.addMemberTurnChangedHandler(this);
	}

	private void OnDestroy()
	{
		ClanWarController.instance.removeAtkCampIdChangedHandler(this);
		ClanWarController.instance.removeMemberTurnChangedHandler(this);
	}

	public void OnAtkCampIdChanged()
	{
		// With no opponent (id zero or below) the whole object is hidden; otherwise the pips panel
		// shows instead of the text.
		base.gameObject.SetActive(ClanWarController.instance.oponent_clanwar_id > 0);
		base.transform.Find("Text").gameObject.SetActive(ClanWarController.instance.oponent_clanwar_id <= 0);
		this.trans_attackAvailable.gameObject.SetActive(ClanWarController.instance.oponent_clanwar_id > 0);
	}

	public void OnMemberTurnChanged(string playerTag, int memberTurn)
	{
		// Zero attacks left shows the text in place of the pips.
		if (memberTurn == 0)
		{
			base.transform.Find("Text").gameObject.SetActive(true);
			this.trans_attackAvailable.gameObject.SetActive(false);
		}
		else
		{
			base.transform.Find("Text").gameObject.SetActive(false);
			this.trans_attackAvailable.gameObject.SetActive(true);
			for (int i = 0; i < this.trans_attackAvailable.childCount; i++)
			{
				// Example: memberTurn 2 with three children turns on children 0 and 1 and hides
				// child 2; a negative memberTurn leaves the panel shown with every pip hidden.
				if (i <= memberTurn - 1)
				{
					this.trans_attackAvailable.GetChild(i).gameObject.SetActive(true);
				}
				else
				{
					this.trans_attackAvailable.GetChild(i).gameObject.SetActive(false);
				}
			}
		}
	}
}
