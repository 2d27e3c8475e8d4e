/*
 * Drives a two-tab panel: one tab for entering a friend's invitation code and showing the player's
 * own code, one listing rewards earned from sent invitations. show loads and parents the prefab,
 * then setData reads the diamond amounts and required level from BattleConstant. Each enable
 * clears the cached rewards and calls onGetPromotionMessage. Its completion stores the player's
 * code and reward array, sets the claim controls by level and selects the first tab. Submitting a
 * code calls onClaim. A completed claim animates diamonds from the button and requests the
 * promotion data again, which returns the view to the first tab.
 */
using Sfs2X.Entities.Data;
using UnityEngine;
using UnityEngine.UI;
using Tacticsoft;

/// <summary>
/// The request methods onGetPromotionMessage and onClaim come from PromotionController, and the two
/// protected overrides below receive its results.
/// </summary>
public class InvitationDialog : PromotionController
{
    [Header("Tabs")] public GameObject go_tab1;
    public GameObject go_tab2;
    /// <summary>
    /// Index 0 goes to the selected tab and index 1 to the other, so the array needs at least two
    /// sprites.
    /// </summary>
    public Sprite[] spriteTabs;
    public Text tab1_Title;
    public Text tab2_Title;

    [Header("Panels")] public GameObject content_Invitation;
    public GameObject content_Reward;

    [Header("Tab Invitation")] public Text textClaimDiamond;
    public Text textButtonClaim;
    public InputField inputCode;
    public Text title;
    public Text description;
    public Text invitationCode;
    public Text requirementRedeem;
    public Text textInPlaceholder;
    public GameObject go_ClaimReward;
    public GameObject go_BtnClaim;

    /// <summary>
    /// Set by setData from BattleConstant and 0 until then.
    /// </summary>
    private int requiredLevel;

    [Header("Tab Reward")] public InvitationRewardDialog rewardDialog;
    /// <summary>
    /// Null at first and replaced by an empty array on every enable. Holds the server's array once
    /// promotion data arrives, and is handed to rewardDialog when the second tab opens.
    /// </summary>
    private ISFSArray arrDataReward;
    /// <summary>
    /// The player's own code, kept so onClickClaimButton can refuse it as input.
    /// </summary>
    private string strInvitationCode;

    /// <summary>
    /// Labels are localized once, when the object wakes, not on every enable.
    /// </summary>
    private void Awake()
    {
        textButtonClaim.text = new ClaimLanguage().getText();
        textInPlaceholder.text = new EnterTextLanguage().getText();
        requirementRedeem.text = new EnterYourFriendInvitationCode().getText();
        tab1_Title.text = new InvitationTabLanguage().getText();
        tab2_Title.text = new InvitationRewardTabLanguage().getText();
        title.text = new InvitationTitleLanguage().getText();
    }

    void OnEnable()
    {
        // Cleared first, so opening the reward tab before a response arrives shows an empty list
        // rather than data left from an earlier opening.
        arrDataReward = SFSArray.NewInstance();
        go_ClaimReward.SetActive(false);
        onGetPromotionMessage();
    }

    void setData()
    {
        // Read by key from BattleConstant: the inviter's amount goes into the description, the
        // friend's amount labels the claim reward, and the level gates the claim controls.
        var masterDiamond = BattleConstant.getInt("inviting master");
        var friendDiamond = BattleConstant.getInt("inviting member");
        requiredLevel = BattleConstant.getInt("inviting level");

        textClaimDiamond.text = friendDiamond.ToString();
        description.text = new InvitationNoteLanguage(masterDiamond, requiredLevel).getText();
    }

    /// <summary>
    /// Instantiates the prefab from Resources under parent and runs setData before returning, so
    /// the caller gets a dialog with its amounts and level already filled in.
    /// </summary>
    public static InvitationDialog show(Transform parent)
    {
        string path = "Prefabs/Dialogs/SettingDialog/InvitationPanel";
        var prefab = Resources.Load<GameObject>(path);
        var go = GameObject.Instantiate(prefab);
        new SetParentJob(go.transform, parent, false).exe();
        var dialog = go.GetComponent<InvitationDialog>();
        dialog.setData();
        return dialog;
    }

    protected override void OnGetPromotionMessageCompleted(PromotionMessages.GetPromotionMessage t)
    {
        strInvitationCode = t.promotionCode;
        invitationCode.text = new InvitationCodeLanguage().getText() + t.promotionCode;
        // Below the required level the claim controls keep the hidden state set in OnEnable,
        // whatever canShowClaim says.
        if (SmartFoxConnection.playerLevel >= requiredLevel)
        {
            go_ClaimReward.SetActive(t.canShowClaim);
            go_BtnClaim.SetActive(t.canShowClaim);
        }

        arrDataReward = t.rewardArray;
        // Every arrival of promotion data, including the refresh after a claim, switches the view
        // back to the invitation tab.
        onChangeTab(go_tab1);
    }

    public void onClickClaimButton()
    {
        // Checks run in order: empty input, then an exact, case-sensitive match with the player's
        // own code, and only then the claim request.
        if (string.IsNullOrEmpty(inputCode.text))
        {
            new EntryEmptyInvitationCodeNotificationAdapter().show();
        }
        else if (inputCode.text.Equals(strInvitationCode))
        {
            new CannotEntryYourCodeNotificationAdapter().show();
        }
        else
        {
            onClaim(inputCode.text);
            // Hidden right after sending so the same input cannot be submitted again while the
            // request is out. A later refresh may show it again through canShowClaim.
            go_BtnClaim.SetActive(false);
        }
    }

    /// <summary>
    /// Compares the clicked object with the two tab objects. Any other object changes nothing.
    /// </summary>
    public void onChangeTab(GameObject go)
    {
        if (go.Equals(go_tab1))
        {
            changeSpiteTab(1);
            changeContentTab(1);
        }
        else if (go.Equals(go_tab2))
        {
            changeSpiteTab(2);
            changeContentTab(2);
        }
    }

    void changeSpiteTab(int tab)
    {
        if (tab == 1)
        {
            go_tab1.GetComponent<Image>().sprite = spriteTabs[0];
            go_tab2.GetComponent<Image>().sprite = spriteTabs[1];
        }
        else
        {
            go_tab1.GetComponent<Image>().sprite = spriteTabs[1];
            go_tab2.GetComponent<Image>().sprite = spriteTabs[0];
        }
    }

    void changeContentTab(int tab)
    {
        content_Invitation.SetActive(tab == 1);
        // Because the test is tab > 1, any number above one shows the reward panel, while only 2
        // pushes arrDataReward into rewardDialog.
        content_Reward.SetActive(tab > 1);
        if (tab == 2)
        {
            rewardDialog.setData(arrDataReward);
        }
    }

    protected override void OnClaimPromotionMessageCompleted(PromotionMessages.ClaimPromotionMessage t)
    {
        // The animation starts at the claim button's position. onGetPromotionMessage then fetches
        // the code, claim state and rewards again.
        showFlyableDiamond(t.diamond, go_BtnClaim.transform.position, go_BtnClaim.transform, true);
        onGetPromotionMessage();
    }

    /// <summary>
    /// Spawns one flying diamond per unit, up to 20. Larger amounts are replaced by Random.Range(1,
    /// 20), whose int form excludes the upper bound, so 50 diamonds animate as 1 to 19 sprites.
    /// Zero or negative amounts spawn none.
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
