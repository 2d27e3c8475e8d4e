/*
 * Drives the small action popup shown beside a clan member row. setData stores the member and its
 * row, shows the name and lights the member-turn and war-turn icons. The show and hide methods
 * choose which of the promote, demote and kick buttons appear, and showPopup places the panel and
 * animates it. Each button opens a two-button confirmation dialog on the overlay canvas, built for
 * the stored member and given the button panel. The row calls setData, then the show methods, then
 * showPopup.
 */
using System.Collections;
using System.Collections.Generic;
using Sfs2X.Entities.Data;
using Sfs2X.Util;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class ClanMemberAuthorizationDialog : MonoBehaviour
{
	public Text Text_promoteButton;
	public Text Text_demoteButton;
	public Text Text_kickoutButton;
	public Text Text_contentName;

	public Button btn_promoteButton;
	public Button btn_demoteButton;
	public Button btn_kickoutButton;
	public GameObject panel_ContentButton;

	[HideInInspector]
	public MyClanInfo myClanInfo;

	ClanMemberItem clanMemberItem;
	ClanMember clanMember;
	Vector3 positionItem;
	public   Transform myTransform;
	public   RectTransform rect;

    [Header("Member Turn")]
    public GameObject memberTurnPanel;
    public List<GameObject> listMemberTurn;

    [Header("War Turn")]
    public GameObject warTurnPanel;
    public List<GameObject> listWarTurn;
     

	void Start()
	{
		// Captions are set once from the language adapters. The demote caption's own line break
		// lets it wrap over two lines.
		Text_promoteButton.text = new PromoteToViceLeaderButtonLanguage().getText();
		Text_demoteButton.text = new DemoteToMemberButtonLanguage().getText();
		Text_kickoutButton.text = new KickButtonLanguage().getText();
	}

	public void clanKick()
	{
		addSoundButtonClick();
		ConfirmClanKickDialogAdapter adapter = new ConfirmClanKickDialogAdapter(clanMember, panel_ContentButton);
		TwoButtonDialog.static_Show(adapter, OverlayCanvasController.getIns().transform);
	}

	public void clanDemote()
	{
		addSoundButtonClick();
		// Demote targets role 1 for the selected member; the role travels inside the confirmation
		// adapter.
		ConfirmClanDemoteDialogAdapter adapter = new ConfirmClanDemoteDialogAdapter(clanMember, 1, panel_ContentButton);
		TwoButtonDialog.static_Show(adapter, OverlayCanvasController.getIns().transform);

	}

	public void clanPromote()
	{
		addSoundButtonClick();
		// Promote targets role 8 and, unlike kick and demote, also passes the row that was tapped.
		ConfirmClanPromoteDialogAdapter adapter = new ConfirmClanPromoteDialogAdapter(clanMember, clanMemberItem, 8, panel_ContentButton);
		TwoButtonDialog.static_Show(adapter, OverlayCanvasController.getIns().transform);
	}

	void addSoundButtonClick()
	{
		SoundEffectController.spawn0(SoundType.Button, false);
	}

	public void showPopup(Vector3 posItem)
	{
		// The panel is shown and punch-scaled at once, but its final position is only applied at
		// the end of the frame by setPosition.
		panel_ContentButton.SetActive(true);

		StartCoroutine(setPosition(posItem));

		GameUtils.punchScalePopup(panel_ContentButton);

	}

	public void showPromoteButton(bool enable)
	{
		btn_promoteButton.gameObject.SetActive(enable);
	}

	public void showDemoteButton(bool enable)
	{
		btn_demoteButton.gameObject.SetActive(enable);
	}

	public void showKickoutButton(bool enable)
	{
		btn_kickoutButton.gameObject.SetActive(enable);
	}

	public void hideAllButtons()
	{
		btn_promoteButton.gameObject.SetActive(false);
		btn_demoteButton.gameObject.SetActive(false);
		btn_kickoutButton.gameObject.SetActive(false);
	}

	/// <summary>
	/// Turning all three buttons off here means the next opening shows only the buttons that the
	/// row's authorization check turns on again.
	/// </summary>
	public void hidePopup()
	{
		panel_ContentButton.SetActive(false);
		hideAllButtons();
	}

	/// <summary>
	/// Must run before any button handler, because clanKick, clanDemote and clanPromote read the
	/// member and row stored here.
	/// </summary>
	public void setData(ClanMemberItem clanMemberItem, ClanMember clanMember)
	{
		this.clanMemberItem = clanMemberItem;
		this.clanMember = clanMember;
		Text_contentName.text = this.clanMember.memberName;
		//set Member turn
		if ((clanMember.memberTurn <= 0) || (ClanCampaignManager.instance.campaignId <= 0))
		{
			// Hidden when the member has no turns or when campaignId is 0 or less.
			memberTurnPanel.SetActive(false);
		}
		else
		{
			memberTurnPanel.SetActive(true);
			// Icon i is lit when i+1 is at most memberTurn. With memberTurn 2 and four icons,
			// icons 0 and 1 show and icons 2 and 3 hide. A count above the list length lights
			// every icon.
			for (int i = 0; i < listMemberTurn.Count; i++)
			{
				if ((i + 1) <= clanMember.memberTurn)
				{
					listMemberTurn[i].SetActive(true);
				}
				else
				{
					listMemberTurn[i].SetActive(false);
				}
			}
		}

		// War icons need warTurn above 0 and at least one of the two war ids above 0. They then
		// fill the same way as the member-turn icons.
		if ((clanMember.warTurn <= 0) || (ClanWarController.instance.clanwar_id <= 0 && ClanWarController.instance.oponent_clanwar_id <= 0))
		{
			warTurnPanel.SetActive(false);
		}
		else
		{
			warTurnPanel.SetActive(true);
			for (int i = 0; i < listWarTurn.Count; i++)
			{
				if ((i + 1) <= clanMember.warTurn)
				{
					listWarTurn[i].SetActive(true);
				}
				else
				{
					listWarTurn[i].SetActive(false);
				}
			}
		}
	}

	/// <summary>
	/// Waits for the end of the frame before reading rect, so the placement uses the panel as it
	/// stands after showPopup activated it.
	/// </summary>
	IEnumerator setPosition(Vector3 posItem)
	{
		yield return new WaitForEndOfFrame();
		positionItem = posItem;

		// Screen.height / 3 is integer division: with a height of 900 the limit is 300. An item at
		// y 200 is below it, so the popup is raised by its own height; an item at y 500 keeps its
		// y.
		if (posItem.y > (Screen.height / 3))
		{
			positionItem.y = posItem.y;
		}
		else
		{
			positionItem.y = posItem.y + rect.rect.height;
		}

		// Rows in the left half keep their x. With a width of 1080, an item at x 800 is in the
		// right half, so the popup moves left by its own width to stay on screen.
		if (posItem.x < Screen.width / 2)
		{
			positionItem.x = posItem.x;
		}
		else
		{
			positionItem.x = posItem.x - rect.rect.width;
		}

		myTransform.position = positionItem;
	}
}
