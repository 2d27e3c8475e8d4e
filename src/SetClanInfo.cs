/*
 * A form for creating or editing a clan: logo layer IDs, name, description, join type, request
 * value and member quota. create fills defaults and edit loads the clan's current values from
 * ClanManager. Both relabel the action button and rename its first child "Create" or "Edit", and
 * clickOn reads that name to choose between GlobalService.createClan and
 * GlobalService.clanProfileEdit. Back and Next cycle the join type, the request value in steps of
 * 100 up to 1500, and the quota between 5 and 10. editLogo hands the logo IDs to EditClanLogo,
 * which returns them through changeLogo.
 */
using UnityEngine;
using UnityEngine.UI;

public class SetClanInfo : MonoBehaviour
{
    [Header("Logo")]
    public Image logo_BG;
    public Image logo_FG;
    public Image logo_MD;
    [Header("Text")]
    public Text clanName_text;
    public Text clanDes_text;
    public Text typeJoin_text;
    public TextPic request_text;
    public Text quota_text;
    [Header("button & editPanel")]
    public Button action;
    public EditClanLogo editClanLogo;

    [Header("Text 4 Language")]
    public Text nameText;
    public Text destText;
    public Text maxMemberText;
    public Text requirementText;
    public Text typeJoinText;
    public Text noteText;
    public Text logoText;

    /// <summary>
    /// Logo layer IDs. clickOn packs them into one logo ID with ClanManager.getLogoID.
    /// </summary>
    int BG_int;
    int FG_int;
    int MD_int;
    int quota_int;
    int entry_int;
    int request_int;
    /// <summary>
    /// Set true only by edit when the quota is 10 and reset by create. While true, Back and Next
    /// refuse to change the quota and show a notice instead.
    /// </summary>
    bool isMaxQuota = false;

    #region PUBLIC METHODS
    public void show()
    {
        setLanguage4Dialog();
        gameObject.SetActive(true);
    }

    private void setLanguage4Dialog()
    {
        nameText.text = new ClanNameLanguage().getText();
        destText.text = new DescriptionLanguage().getText();
        maxMemberText.text = new MaxMemberLanguage().getText();
        requirementText.text = new RequirementLanguage().getText();
        typeJoinText.text = new TypeJoinTextLanguage().getText();
        noteText.text = "*:  " + new NoteSetClanInfoLanguage().getText();
        logoText.text = new LogoLanguage().getText();
    }

    public void hide()
    {
        gameObject.SetActive(false);
    }

    /// <summary>
    /// The parameter order is background, middle, foreground. It is filled straight from
    /// EditClanLogo.editFinish.
    /// </summary>
    public void changeLogo(int BG, int MD, int FG)
    {
        BG_int = BG;
        FG_int = FG;
        MD_int = MD;
        logo_BG.sprite = ClanManager.getLogoBackground(BG);
        logo_FG.sprite = ClanManager.getLogoForeground(FG);
        logo_MD.sprite = ClanManager.getLogoMiddle(MD);
    }

    public void edit()
    {
        //Logo
        int logoID = ClanManager.instance.getClanLogo();
        // The stored clan logo is a single ID that ClanManager splits into the three layer IDs.
        BG_int = ClanManager.getBackgroundID(logoID);
        FG_int = ClanManager.getForegroundID(logoID);
        MD_int = ClanManager.getMiddleID(logoID);
        logo_BG.sprite = ClanManager.getLogoBackground(BG_int);
        logo_FG.sprite = ClanManager.getLogoForeground(FG_int);
        logo_MD.sprite = ClanManager.getLogoMiddle(MD_int);
        //name
        clanName_text.transform.parent.GetComponent<InputField>().text = ClanManager.instance.getClanName();
        clanDes_text.transform.parent.GetComponent<InputField>().text = ClanManager.instance.getClanDesc();
        //request
        request_int = ClanManager.instance.getClanType();
        request_text.text = changeRequestClan(request_int);
        //entry
        entry_int = ClanManager.instance.getClanEntry();
        // edit and create wrap the join type in a black color tag, but Back and Next later set it
        // as plain text.
        typeJoin_text.text = "<color=black>" + ClanManager.getTypeClan(entry_int) + "</color>";
        //member
        quota_int = ClanManager.instance.getClanQuota();
        quota_text.text = string.Empty + quota_int;
        // Only a quota of exactly 10 locks quota changes.
        if(quota_int == 10)
        {
            isMaxQuota = true;
        }

        //action
        action.transform.GetChild(0).GetComponent<Text>().text = new EditLanguange().getText();
        action.interactable = true;
        // The child's name acts as the mode flag that clickOn checks.
        action.transform.GetChild(0).name = "Edit";
        show();
    }

    public void create()
    {
        //Logo
        BG_int = 1;
        FG_int = 1;
        MD_int = 1;
        logo_BG.sprite = ClanManager.getLogoBackground(BG_int);
        logo_FG.sprite = ClanManager.getLogoForeground(FG_int);
        logo_MD.sprite = ClanManager.getLogoMiddle(MD_int);
        //name
        clanName_text.text = string.Empty;
        clanDes_text.text = string.Empty;
        //quota
        quota_int = 5;
        isMaxQuota = false;
        //entry
        entry_int = 0;
        //request
        request_int = 0;

        //request
        request_text.text = changeRequestClan(request_int);
        //entry
        typeJoin_text.text = "<color=black>" + ClanManager.getTypeClan(entry_int) + "</color>";
        //member
        quota_text.text = string.Empty + quota_int;
        //action
        action.transform.GetChild(0).GetComponent<Text>().text = new CreateLanguage().getText();
        action.interactable = true;
        action.transform.GetChild(0).name = "Create";
        show();
    }

    /// <summary>
    /// 0 gives the localized "none" text and a positive value gives the number, both in black with
    /// " !!!" appended. A negative value returns null.
    /// </summary>
    private string changeRequestClan(int request)
    {
        if(request == 0)
        {
            return string.Format("<color=black>{0}</color> !!!", new NoneLanguage().getText());
        }
        else if(request > 0)
        {
            string text = string.Empty + request;
            return "<color=black>" + text + "</color> !!!";
        }

        return null;
    }


    /// <summary>
    /// Worked cycles: type 0 becomes -1, then 2; request 0 becomes -100, then 1500, while 100
    /// becomes 0; quota 10 becomes 5, and 5 becomes 0, then 10.
    /// </summary>
    public void Back(string action)
    {
        SoundEffectController.spawn0(SoundType.Button, false);
        if(action.Equals("type"))
        {
            entry_int--;
            if (entry_int < 0) entry_int = 2;
            typeJoin_text.text = ClanManager.getTypeClan(entry_int);
        }
        else if(action.Equals("request"))
        {
            request_int -= 100;
            if (request_int < 0) request_int = 1500;
            request_text.text = changeRequestClan(request_int);
        }
        else if(action.Equals("quota"))
        {
            if (isMaxQuota)
            {
                (new UpdateClanMemberToMaxNotificationAdapter()).show();
                return;
            }

            quota_int -= 5;
            if (quota_int == 0) quota_int = 10;
            quota_text.text = quota_int.ToString();
        }
    }

    public void Next(string action)
    {
        SoundEffectController.spawn0(SoundType.Button, false);
        if (action.Equals("type"))
        {
            // 0 becomes 1, 1 becomes 2, and 2 becomes 1, so Next never returns the type to 0. Only
            // Back reaches 0.
            entry_int = entry_int % 2 + 1;
            typeJoin_text.text = ClanManager.getTypeClan(entry_int);
        }
        else if (action.Equals("request"))
        {
            // From multiples of 100: 0 becomes 100, 1400 becomes 1500, and 1500 becomes 0 + 100 =
            // 100. The reset to 0 applies only if the sum goes above 1500.
            request_int = request_int % 1500 + 100;
            if (request_int > 1500) request_int = 0;
            request_text.text = changeRequestClan(request_int);
        }
        else if (action.Equals("quota"))
        {
            if(isMaxQuota)
            {
                (new UpdateClanMemberToMaxNotificationAdapter()).show();
                return;
            }

            // Toggles between the two allowed values: 5 % 10 + 5 = 10, and 10 % 10 + 5 = 5.
            quota_int = quota_int % 10 + 5;
            quota_text.text = quota_int.ToString();

        }
    }

    /// <summary>
    /// go's first child Text supplies both the label check and the mode name. Any name containing
    /// "Edit" takes the edit path, and every other name is treated as create.
    /// </summary>
    public void clickOn(GameObject go)
    {
        SoundEffectController.spawn0(SoundType.Button, false);
        Text textInside = go.transform.GetChild(0).GetComponent<Text>();

        int logoID = 0;
        if(string.IsNullOrEmpty(textInside.text))
        {
            return;
        }
        else
        {
            if (textInside.name.Contains("Edit"))
            {
                logoID = ClanManager.getLogoID(BG_int, FG_int, MD_int);
                action.transform.GetChild(0).name = "Editing";
                action.interactable = false;
                // The button stays disabled, with its child renamed "Editing" or "Creating", until
                // create or edit sets it interactable again.
                GlobalService.clanProfileEdit(clanName_text.text, clanDes_text.text, request_int, entry_int, logoID, quota_int);
            }
            else
            {
                logoID = ClanManager.getLogoID(BG_int, FG_int, MD_int);
                // Only the create path rejects a blank name. The trimmed check catches
                // whitespace-only names, but the untrimmed text is what gets sent.
                if (string.IsNullOrEmpty(clanName_text.text.Trim()))
                {
                    (new EmptyClanNameNotificationAdapter()).show();
                    return;
                }
                else
                {
                    action.transform.GetChild(0).name = "Creating";
                    action.interactable = false;
                    // The player state is set to CreatingClan before the create request is sent.
                    ClanManager.instance.currentPlayerState = ClanPlayerState.CreatingClan;
                    GlobalService.createClan(clanName_text.text, clanDes_text.text, request_int, entry_int, logoID, quota_int);
                }
            }
        }
    }

    /// <summary>
    /// call EditClanLogo.show()
    /// </summary>
    public void editLogo()
    {
        SoundEffectController.spawn0(SoundType.Button, false);
        hide();
        // This panel is hidden first. EditClanLogo.setData takes the IDs in background, middle,
        // foreground order.
        editClanLogo.setData(BG_int, MD_int, FG_int);
        editClanLogo.show();
    }
    #endregion

    #region PRIVATE METHODS
    #endregion
}
