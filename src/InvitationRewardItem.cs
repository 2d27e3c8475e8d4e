/*
 * Shows one invitation reward row and lets the player claim it. setData fills the row from the
 * reward object and shows either the claim button or the claimed label, based on its received
 * flag. A click sends a ReceivePromotionMessage carrying this row's data and registers the item as
 * callback. perform routes the reply to a handler that shows the claimed label and animates the
 * diamonds.
 */
using Sfs2X.Entities.Data;
using Tacticsoft;
using UnityEngine;
using UnityEngine.UI;

public class InvitationRewardItem : TableViewCell, ICallbackPerform
{
    public Text ranking;
    public Text userName;
    public Button btnClaim;
    public Text textClaimDiamond;
    public Text textClaim;
    public Text textReClaimed;
    public Image BG;


    /// <summary>
    /// Reward object from the latest setData. A reused cell overwrites it, so a click sends the row
    /// currently displayed.
    /// </summary>
    ISFSObject data;

    private void Awake()
    {
        this.textClaim.text = new ClaimLanguage().getText();
        this.textReClaimed.text = new ReclaimLanguage().getText();
    }

    public void setData(ISFSObject data, int row)
    {
        this.data = data;
        // The background shows only on even rows (0, 2, 4…), giving alternating stripes.
        this.BG.enabled = row % 2 == 0;
        // Zero-based row 0 is displayed as rank 1.
        ranking.text = (row + 1).ToString();
        userName.text = data.GetUtfString("fromn");
        textClaimDiamond.text = data.GetInt("d").ToString();
        var claimed = data.GetBool("received");
        btnClaim.gameObject.SetActive(!claimed);
        textReClaimed.gameObject.SetActive(claimed);
    }

    public void onClick()
    {
        onReceiveReward(data);
        // Hidden before the reply arrives so a second tap cannot send another request.
        btnClaim.gameObject.SetActive(false);
    }

    void onReceiveReward(ISFSObject reward)
    {
        new PromotionMessages.ReceivePromotionMessage(reward).addCallback(this).exe();
    }

    public void perform(object o)
    {
        if (o is PromotionMessages.ReceivePromotionMessage)
        {
            OnReceivePromotionMessageCompleted((PromotionMessages.ReceivePromotionMessage) o);
        }
    }

    void OnReceivePromotionMessageCompleted(PromotionMessages.ReceivePromotionMessage t)
    {
        textReClaimed.gameObject.SetActive(true);
        var reward = t.reward;
        showFlyableDiamond(reward.GetInt("d"), btnClaim.transform.position, btnClaim.transform, true);
    }

    /// <summary>
    /// Same cap as in InvitationDialog: amounts above 20 animate as 1 to 19 sprites.
    /// </summary>
    public void showFlyableDiamond(int diamond, Vector3 fromPosition, Transform fromTransform, bool isUI)
    {
        int NUMBER = 20;
        if (diamond > NUMBER)
        {
            diamond = Random.Range(1, NUMBER);
        }

        for (var i = 0; i < diamond; i++)
        {
            var dia = FlyableDiamond.newInstance();
            dia.lastSiblingTransform = DiamondController.getIns().diamondPanel;
            dia.setData(OverlayCanvasController.getIns().transform, fromPosition, fromTransform,
                DiamondController.getIns().icon, isUI, 6.3f);
            dia.fly();
        }
    }
}
