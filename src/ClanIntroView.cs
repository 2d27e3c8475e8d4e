/*
 * Shows the intro panel for a player without a clan and routes its two buttons: join opens the
 * clan dialog's search tab, while create hands a blank default clan to the create/edit view and
 * swaps to that view. Button listeners are added in OnEnable and all removed in OnDisable, so each
 * enable starts with one handler per button. A clan created in the other view comes back through
 * that view's create-done event and is raised again here through onCreateDoneEvent.
 */
using Sfs2X.Entities.Data;
using UnityEngine;
using UnityEngine.UI;

[DisallowMultipleComponent]
public class ClanIntroView : MonoBehaviour
{

    [SerializeField]
    private ClanDialog clanDialog;

    [SerializeField]
    private CreateOrEditClanInfoView createOrEditClanInfoView;

    [SerializeField]
    private Text noteText;

    [SerializeField]
    private Text underImgText;

    [SerializeField]
    private Text joinButtonText;

    [SerializeField]
    private Text createButtonText;

    [Header("Button")]
    [SerializeField]
    private Button createClanButton;

    [SerializeField]
    private Button joinClanButton;

    private SFSClan _sfsClan;

    /// <summary>
    /// Set once the create-done listener is attached to the other view. That event keeps its
    /// listeners through OnDisable, so without this flag each click after a re-enable would add
    /// another forwarding listener and raise onCreateDoneEvent more than once.
    /// </summary>
    private bool _createDoneHooked;

    public SFSClan sfsClan
    {
        get
        {
            if (_sfsClan == null)
            {
                 // Built on first use and reused afterwards. The empty clan tag is what makes the
                 // create/edit view send a create request rather than an edit.
                 _sfsClan = SFSClan.builder().withLogoId(ClanManager.getLogoID(1,1,1)).withClanTag(string.Empty).withName(string.Empty).withDescription(string.Empty).withEntryType(0).withQuota(5).withRequiredVP(0).withRequiredLevel(0).withMembers(SFSObject.NewInstance()).build();
            }
            return _sfsClan;
        }
    }

    private CreateOrEditClanInfoView.OnCreateDoneEvent _onCreateDoneEvent;
    public CreateOrEditClanInfoView.OnCreateDoneEvent onCreateDoneEvent
    {
        get
        {
            if (_onCreateDoneEvent == null)
            {
                _onCreateDoneEvent = new CreateOrEditClanInfoView.OnCreateDoneEvent();
            }
            return _onCreateDoneEvent;
        }
    }

    void OnEnable()
    {        
        underImgText.text = new NoteUnderImgeDefaultClanLanguage().getText();
        noteText.text = new NoteClanDefaulteLanguage().getText();
        joinButtonText.text = new JoinClanLanguage().getText();
        createButtonText.text = new CreateClanLanguage().getText();

        createClanButton.onClick.AddListener(() =>
        {
            SoundEffectController.spawn(SoundType.Button);
            // A player who is not allowed into clans gets the required HQ level popup instead of
            // the form.
            if (!SmartFoxConnection.getIns().canPlayClan){
                int level = MasterDataController.instance.battleConstant.clanRequireHQLevel;
                new ClanRequireHQAdapter(level).show();
            } else {
                if (!_createDoneHooked) {
                    _createDoneHooked = true;
                    createOrEditClanInfoView.onCreateDoneEvent.AddListener((createSFSClan)=>{
                        createOrEditClanInfoView.gameObject.SetActive(false);
                        onCreateDoneEvent.Invoke(createSFSClan);
                    });
                }
                createOrEditClanInfoView.setSFSClan(sfsClan);
                this.gameObject.SetActive(false);
                createOrEditClanInfoView.gameObject.SetActive(true);
            }
        });

        joinClanButton.onClick.AddListener(() =>
        {
            SoundEffectController.spawn(SoundType.Button);
            clanDialog.showSearchClanTab();
        });
    }

    void OnDisable()
    {
        createClanButton.onClick.RemoveAllListeners();
        joinClanButton.onClick.RemoveAllListeners();
    }

}
