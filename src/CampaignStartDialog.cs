/*
 * Confirmation dialog for starting a clan campaign: setData reads the scroll cost from the
 * campaign's reward entry for the clan's quota and fills the labels, and clickOn closes it, sends
 * a shortfall to a diamond-spend dialog, or starts the campaign. setData must run before clickOn
 * so that campaignId and scroll are set.
 */
using Sfs2X.Entities.Data;
using UnityEngine;
using UnityEngine.UI;

public class CampaignStartDialog : BaseDialog {
	public Text text_TitleStartCampaign;
	public Text text_Info;
	public Text text_Cancel;
	public Text text_Accept;
	int campaignId;
	int scroll;

	public CampaignStartDialog() { }

	public void setData(int campaignId) { 
		this.campaignId = campaignId;
		int clanQuota = ClanManager.instance.getClanQuota();
		ISFSObject reward = RuntimeCenterData.CAMPAIGN_REWARD.GetSFSObject(this.campaignId.ToString());
		// The key is "intel" plus the quota number, so a quota of 3 reads "intel3".
		scroll = reward.GetInt("intel" + clanQuota);
		text_Info.text = new NoteStartCampaignLanguage(scroll).getText();
		text_Cancel.text = new CancelLanguage().getText();
		text_Accept.text = new AcceptLanguage().getText();
		text_TitleStartCampaign.text = new TitleStartCampaign().getText();
	}

	public void clickOn(GameObject go) {
		if ("CloseButton".Equals(go.name)) {
			SoundEffectController.spawn0(SoundType.Button2, false);
			closeDialog(gameObject);
		} else if ("AcceptButton".Equals(go.name)) {
			SoundEffectController.spawn0(SoundType.Button, false);
			int clanScroll = ClanManager.instance.getClanScroll();
			if (scroll > clanScroll) {
				// Only the missing amount is passed, so a cost of 10 with 4 scrolls held passes 6.
				StartCampaignSpendDiamondDialogAdapter adapter = new StartCampaignSpendDiamondDialogAdapter(campaignId, scroll - clanScroll);
				SpendDiamondDialog.static_Show(adapter, OverlayCanvasController.getIns().transform);
			} else {
				CampaignSceneController.instance.clientStartCampaign(campaignId);
			}
			closeDialog(gameObject);
		}
	}
}
