/*
 * Shows the default clan panel with localized texts and routes its two choices: creating a clan,
 * gated by a minimum HQ level read from battle constants, or joining one by hiding and triggering
 * the find-clan button.
 */
using UnityEngine;
using UnityEngine.UI;


public class DefaultClanPanel : MonoBehaviour
{

    public SetClanInfo setClanInfo;
    public SearchClanInfo searchClanInfo;

    public Button button_TapFindClanIten;

    [Header("Text")]
    public Text noteText;
    public Text underImgText;
    public Text joinButtonText;
    public Text createButtonText; 
    /// <summary>
    /// Texts are set before activation, so the panel appears already localized.
    /// </summary>
    public void show()
    {
        setLanguage4Dialog();
        gameObject.SetActive(true);
    }
    public void hide()
    {
        gameObject.SetActive(false);
    }

    private void setLanguage4Dialog() {
        underImgText.text = new NoteUnderImgeDefaultClanLanguage().getText();
        noteText.text = new NoteClanDefaulteLanguage().getText();
        joinButtonText.text = new JoinClanLanguage().getText();
        createButtonText.text = new CreateClanLanguage().getText();
    }

    public void createClan()
    {
        int requireHQ = BattleConstant.getInt("Clan Require HQ");
        // Below the required level, e.g. HQ 2 against a requirement of 3, only the requirement
        // popup shows: no sound plays and the panel stays open.
        if (BuildingManager.instance.hqLevel < requireHQ){
            new ClanRequireHQAdapter(requireHQ).show();
            return;
        }
        SoundEffectController.spawn(SoundType.Button);
        hide();
        setClanInfo.create();
    }
    public void joinClan()
    {
        SoundEffectController.spawn(SoundType.Button);
        hide();
        button_TapFindClanIten.onClick.Invoke();
    }
}
