/*
 * Reuses the CampaignRewardDialog flow for clan war rewards. Both data hooks store the reward
 * object and its "option" int, claiming sends rewardId to GlobalService.clanwarReceiveReward, and
 * the ship's final move goes to ClanwarShip.
 */
using UnityEngine;
using UnityEngine.UI;
using Sfs2X.Entities.Data;

public class ClanWarRewardDialog:CampaignRewardDialog {

	protected override void getDataReward ()
	{
		data = UserController.getUserHaveClanWarReward (SmartFoxConnection.getMe ());
		option = data.GetInt ("option");
	}

	protected override void handleUserHaveClanWarReward (ISFSObject clanWarHaveReward)
	{
		data = clanWarHaveReward;
		option = data.GetInt ("option");
	}

	protected override void receiveReward ()
	{
		GlobalService.clanwarReceiveReward (rewardId);
	}

	protected override void setLanguage4Dialog ()
	{
		text_title.text = new TitleClanWarRewardLanguage().getText();
		text_Info.text = new InfoCampaignRewardLanguage().getText(); 
	}

	protected override void moveShipEnd ()
	{
		go_CampaignShip.GetComponent<ClanwarShip> ().moveEnd ();
	}
}
