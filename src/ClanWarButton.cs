/*
 * Shows the campaign button only while the player is in a clan room, and lights its "campaign is
 * happening" marker while an opponent id is set. Clicking plays a sound, covers the screen with
 * clouds and switches to the campaign scene one second later. Registration happens in Awake and
 * removal in OnDestroy.
 */
using UnityEngine;

public class ClanWarButton : MonoBehaviour, OnUserClanCallback, IAtkCampIdChangedHandler
{
	public Transform transform_CampaignIsHappening;

	private void Awake()
	{
		ClanManager.instance.addUserClanCallback(this, SmartFoxConnection.playerTag, true, true);
		ClanWarController.instance.addAtkCampIdChangedHandler(this);
	}

	private void OnDestroy()
	{
		ClanManager.instance.removeUserClanCallback(this);
		ClanWarController.instance.removeAtkCampIdChangedHandler(this);
	}

	private void checkToShowCampaignButton()
	{
		if (ClanManager.instance.clanRoom != null)
		{
			base.gameObject.SetActive(true);
		}
		else
		{
			base.gameObject.SetActive(false);
		}
	}

	public void onClick()
	{
		SoundEffectController.spawn0(SoundType.Button, false);
		CloudCoverController.show0(CloudCoverController.Anims.cover, null);
		// Invoke looks the method up by name, so renaming turnOnChangeScene breaks this call
		// without a compile error.
		base.Invoke("turnOnChangeScene", 1f);
	}

	private void turnOnChangeScene()
	{
		RuntimeCenterData.isViewCampaignMap = false;
		ScreenManager.ShowCampaignScene();
	}

	public void OnJoinClanRoom(string playerTag, bool isItMe)
	{
		// Joining and leaving both re-check clanRoom rather than relying on which event fired.
		this.checkToShowCampaignButton();
	}

	public void OnLeaveClanRoom(string playerTag, bool isItMe)
	{
		this.checkToShowCampaignButton();
	}

	public void OnAtkCampIdChanged()
	{
		this.transform_CampaignIsHappening.gameObject.SetActive(ClanWarController.instance.oponent_clanwar_id > 0);
	}
}
