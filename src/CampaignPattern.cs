/*
 * Shows one row of the campaign pattern list. setData loads the campaign's data, picks the scroll
 * cost by clan size, fills in the name, force point and difficulty text, and clears the selection
 * mark. A click sends the row's id and cost to CampaignPatternController, which then calls
 * onPatternItemClick on every row so that only the matching row shows as selected.
 */
using Sfs2X.Entities.Data;
using UnityEngine;
using UnityEngine.UI;

public class CampaignPattern : MonoBehaviour
{
    public int patternId { get; private set; }
    public int scrollCost { get; private set; }

    public Text campaignName;
    public Text state;
    public Text point;
    public Transform selected;
    public Color evenColor;
    public Image bg;

    private ISFSObject data;


    public void setData(int campaignId)
    {
        data = ClanCampaignManager.instance.getCampaignData(campaignId);
        this.patternId = campaignId;

        // Clans with five or fewer members pay the intel5 cost, and clans with six or more pay
        // intel10.
        if (ClanManager.instance.listMembers.Count <= 5)
        {
            this.scrollCost = data.GetInt("intel5");
        }
        else
        {
            this.scrollCost = data.GetInt("intel10");
        }

        setCampaignName();
        setCampaignPoint();
        setCampaignState();
        setSelected(false);
    }

    private void setSelected(bool enable)
    {
        selected.gameObject.SetActive(enable);
    }

    public void onClick()
    {
        CampaignPatternController.instance.notifyPatternItemClick(this.patternId, scrollCost);
    }

    public void onPatternItemClick(int patternId)
    {
        setSelected(false);
        //enable item only selected in UI
        if (this.patternId == patternId)
        {
            setSelected(true);
        }
    }

    public void setTheEvenItem()
    {
        bg.color = evenColor;
    }

    private void setCampaignName()
    {
        int id = data.GetInt("id");
        string text = string.Empty;

        // Ids 1 to 10 map to fixed campaign names. Any other id leaves text empty, so the label
        // shows only the id and a dot, for example "11.".
        switch (id)
        {
            case 1:
                text = new FirstBloodLanguage().getText();
                break;
            case 2:
                text = new DoubleRushLanguage().getText();
                break;
            case 3:
                text = new FurryForestLanguage().getText();
                break;
            case 4:
                text = new WinterFortressLanguage().getText();
                break;
            case 5:
                text = new ToxicSwampLanguage().getText();
                break;
            case 6:
                text = new IceMountainLanguage().getText();
                break;
            case 7:
                text = new SuddenDeathLanguage().getText();
                break;
            case 8:
                text = new ShadowForestLanguage().getText();
                break;
            case 9:
                text = new MirageDesertLanguage().getText();
                break;
            case 10:
                text = new NightmareSwampLanguage().getText();
                break;
        }
        campaignName.text = id + "." + text;
    }

    private void setCampaignPoint()
    {
        int pointCampaign = data.GetInt("force_point");
        point.text = pointCampaign.ToString();
    }

    /// <summary>
    /// hard:clanPower/powerCampaign
    /// </summary>
    private void setCampaignState()
    {
        int clanQuota = ClanManager.instance.getClanQuota();
        int clanPower = ClanManager.instance.getPowerClan();
        // The power key is built from the clan quota, so a quota of 20 reads power20.
        int campaignPower = data.GetInt("power" + clanQuota);
        // Example: clan power 400 against campaign power 1000 gives 0.4, which is Hard in red. A
        // value of 700 gives 0.7, Normal in blue, and 800 or more is Easy in gray. A campaign
        // power of 0 gives infinity or NaN instead of throwing, and that falls through to Easy and
        // gray.
        float f = clanPower / (campaignPower * 1.0f);

        string text = getTypeCampaign(clanPower, campaignPower);
        this.state.text = text;

        if (f < 0.5f)
        {
            this.state.color = Color.red;
        }
        else if (f < 0.8f)
        {
            this.state.color = Color.blue;
        }
        else
        {
            this.state.color = Color.gray;
        }
    }
    /// <summary>
    /// Uses the same ratio thresholds as setCampaignState, so the text and the colour always agree.
    /// </summary>
    private string getTypeCampaign(int clanPower, int campaignPower)
    {
        float f = clanPower / (campaignPower * 1.0f);

        if (f < 0.5f)
        {
            return new HardLanguage().getText();
        }else if (f < 0.8f)
        {
            return new NormalLanguage().getText();
        }
        return new EasyLanguage().getText();
    }
}
