/*
 * Edits the fields of one clan and sends them to the server as either a create or an edit request.
 * setSFSClan must run first: it fills the widgets and keeps the clan, its logo id and its entry
 * type. Name, description, quota and requirements are read back from the widgets when Finish is
 * pressed. The logo is picked in a separate view; this view hides itself while the picker is open
 * and is shown again by it. The finish button stays disabled from the moment of sending until the
 * server's create or edit reply arrives, which is then raised through onCreateDoneEvent or
 * onEditDoneEvent.
 */
using Sfs2X.Entities.Data;
using UnityEngine;
using UnityEngine.UI;

[DisallowMultipleComponent]
public class CreateOrEditClanInfoView : MonoBehaviour
{
    [SerializeField]
    private ClanLogoBehaviour clanLogoBehaviour;

    [SerializeField]
    private InputField clanNameInputField;

    [SerializeField]
    private InputField clanDescriptionInputField;

    [SerializeField]
    private Text clanEntryTypeValueText;

    [SerializeField]
    private Text clanQuotaValueText;

    [SerializeField]
    private InputField clanRequireLevelInputField;

    [SerializeField]
    private InputField clanRequireVPInputField;


    // Language
    [SerializeField]
    private Text clanNameTitleText;

    [SerializeField]
    private Text clanDescriptionTitleText;

    [SerializeField]
    private Text clanMaxMemberTitleText;

    [SerializeField]
    private Text clanRequirementTitleText;

    [SerializeField]
    private Text clanEntryTypeTitleText;

    [SerializeField]
    private Text clanNoteTitleText;

    [SerializeField]
    private Text finishButtonText;

    [SerializeField]
    private Text editLogoButtonText;


    //AnotherView
    [SerializeField]
    private EditClanLogoView editClanLogoView;

    [SerializeField]
    private Button finishButton;

    [SerializeField]
    private Button reduceQuotaButton;

    [SerializeField]
    private Button increaseQuotaButton;

    [SerializeField]
    private Button editLogoButton;

    /// <summary>
    /// Clan passed to setSFSClan. Only its clan tag is read later, to choose between create and
    /// edit.
    /// </summary>
    private SFSClan sfsClan;

    /// <summary>
    /// Logo and entry type have no input widget, so they are held here from setSFSClan, and the
    /// logo is also updated by the picker.
    /// </summary>
    private int logoId;

    private int entryType;

    private string clanName
    {
        get
        {
            return clanNameInputField.text;
        }
    }    

    private string clanDescription
    {
        get
        {
            return clanDescriptionInputField.text;
        }
    }

    /// <summary>
    /// int.Parse throws FormatException when the text is empty or not a whole number, so these
    /// getters expect the widgets to hold digits.
    /// </summary>
    private int quota
    {
        get
        {
            return int.Parse(clanQuotaValueText.text);
        }
    }

    private int requireLevel
    {
        get
        {
            return int.Parse(clanRequireLevelInputField.text);
        }
    }

    private int requireVP
    {
        get
        {
            return int.Parse(clanRequireVPInputField.text);
        }
    }

    private OnEditDoneEvent _onEditDoneEvent;
    public OnEditDoneEvent onEditDoneEvent
    {
        get
        {
            if (_onEditDoneEvent == null)
            {
                _onEditDoneEvent = new OnEditDoneEvent();
            }
            return _onEditDoneEvent;
        }
    }

    private OnCreateDoneEvent _onCreateDoneEvent;
    public OnCreateDoneEvent onCreateDoneEvent
    {
        get
        {
            if (_onCreateDoneEvent == null)
            {
                _onCreateDoneEvent = new OnCreateDoneEvent();
            }
            return _onCreateDoneEvent;
        }
    }

    void Awake()
    {
        // Registered once in Awake, so the listener stays in place while this view is hidden
        // during logo editing. On a pick it stores the packed logo id, updates the preview and
        // swaps the two views back.
        editClanLogoView.onLogoChangedEvent.AddListener((logo) =>
        {
            logoId = logo;
            clanLogoBehaviour.setClanLogoId(logo);
            this.gameObject.SetActive(true);
            editClanLogoView.gameObject.SetActive(false);
        });
        finishButton.onClick.AddListener(doCreateOrEdit);

        reduceQuotaButton.onClick.AddListener(reduceQuota);

        increaseQuotaButton.onClick.AddListener(increaseQuota);

        editLogoButton.onClick.AddListener(editLogo);
        // Server replies are subscribed from Awake to OnDestroy, so a reply is still handled while
        // this view is inactive.
        SmartFoxConnection.getIns().sfsClanCreateHandler.AddListener(handleCreateMessage);
        SmartFoxConnection.getIns().sfsClanEditHandler.AddListener(handleEditMessage);
    }

    void OnDestroy()
    {
        SmartFoxConnection.getIns().sfsClanCreateHandler.RemoveListener(handleCreateMessage);
        SmartFoxConnection.getIns().sfsClanEditHandler.RemoveListener(handleEditMessage);
    }

    void OnEnable()
    {
        clanNameTitleText.text = new ClanNameLanguage().getText();
        clanDescriptionTitleText.text = new DescriptionLanguage().getText();
        clanMaxMemberTitleText.text = new MaxMemberLanguage().getText();
        clanRequirementTitleText.text = new RequirementLanguage().getText();
        clanEntryTypeTitleText.text = new TypeJoinTextLanguage().getText();

        clanNoteTitleText.text = "*:  " + new NoteSetClanInfoLanguage().getText();
        editLogoButtonText.text = new EditLanguange().getText();
    }

    public void setSFSClan(SFSClan sfsClan)
    {
        this.sfsClan = sfsClan;
        logoId = sfsClan.logoId;
        entryType = sfsClan.entryType;
        clanLogoBehaviour.setClanLogoId(sfsClan.logoId);
        clanNameInputField.text = sfsClan.clanName;
        clanDescriptionInputField.text = sfsClan.description;
        clanRequireLevelInputField.text = sfsClan.requiredLevel.ToString();
        clanRequireVPInputField.text = sfsClan.requiredVP.ToString();
        clanEntryTypeValueText.text = ClanManager.getTypeClan(sfsClan.entryType);
        clanQuotaValueText.text = sfsClan.quota.ToString();
        // Both quota buttons are clickable only while the quota is below 10.
        reduceQuotaButton.interactable = sfsClan.quota < 10;
        increaseQuotaButton.interactable = sfsClan.quota < 10;

    }

    /// <summary>
    /// Flips the displayed quota between 5 and 10; any other text is left unchanged.
    /// </summary>
    private void reduceQuota()
    {        
        if ("5".Equals(clanQuotaValueText.text))
        {
            clanQuotaValueText.text = "10";
        }
        else if ("10".Equals(clanQuotaValueText.text)) 
        {
            clanQuotaValueText.text = "5";
        }
    }

    private void increaseQuota()
    {        
        reduceQuota();
    }

    /// <summary>
    /// Only an empty name is rejected here, with a notification; all other values are sent as read.
    /// </summary>
    private bool checkData()
    {
        if (string.IsNullOrEmpty(clanName))
        {
            new EmptyClanNameNotificationAdapter().show();
            return false;
        }
        return true;
    }

    private void doCreateOrEdit()
    {
        SoundEffectController.spawn(SoundType.Button);
        if (checkData()){
            
            ClanMessage.Create.InputMessage inputMessage = ClanMessage.Create.InputMessage.builder().withLogo(logoId).withQuota(quota).withType(quota).withClanName(clanName).withEntryType(entryType).withRequireVP(requireVP).withRequireLevel(requireLevel).withClanDescription(clanDescription).build();

            // An empty clan tag means the clan does not exist yet, as with the default clan from
            // the intro view, so it is created; a clan with a tag is edited instead.
            if (string.IsNullOrEmpty(sfsClan.clanTag))
            {                
                SmartFoxConnection.getIns().sendRealMessage("clanCreate", inputMessage);
            }
            else
            {
                SmartFoxConnection.getIns().sendRealMessage("clanProfileEdit", inputMessage);
            }
            // Disabled to block repeat sends until handleCreateMessage or handleEditMessage turns
            // it back on.
            finishButton.interactable = false;
        }
        else 
        {
            Debug.LogErrorFormat("Check data error. ");
        }
    }

    /// <summary>
    /// Hides this view and shows the picker seeded with the current logo id. The picker's changed
    /// event brings this view back.
    /// </summary>
    private void editLogo()
    {
        SoundEffectController.spawn(SoundType.Button);
        this.gameObject.SetActive(false);
        editClanLogoView.gameObject.SetActive(true);
        editClanLogoView.setLogoId(logoId);
    }

    /// <summary>
    /// Both replies re-enable the finish button before raising the event, so a listener that hides
    /// this view leaves it ready for the next use.
    /// </summary>
    private void handleEditMessage(ClanMessage.Create.OutputMessage outputMessage)
    {
        finishButton.interactable = true;
        onEditDoneEvent.Invoke(outputMessage.sfsClan);
    }

    private void handleCreateMessage(ClanMessage.Create.OutputMessage outputMessage)
    {
        finishButton.interactable = true;
        onCreateDoneEvent.Invoke(outputMessage.sfsClan);
    }

    public class OnEditDoneEvent : UnityEngine.Events.UnityEvent<SFSClan> { }

    public class OnCreateDoneEvent : UnityEngine.Events.UnityEvent<SFSClan> { }
}
