/*
 * Builds the device-linking dialog from a Resources prefab and maps each link outcome to a note
 * and description text pair on its info panel. The static instance tracks the live dialog: Awake
 * sets it, and OnDestroy clears it only if it still points to this one, so a newer dialog keeps
 * its reference.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The device-linking dialog. Its info panel tells the player how a link attempt ended.
/// </summary>
public class LinkCodeDialog : MonoBehaviour
{
    const string PREFAB_PATH = "Prefabs/Dialogs/LinkCodeDialog/LinkCodeDialog";

    public static LinkCodeDialog instance { get; private set; }

    public GameObject infoPanel;
    public Text noteText;
    public Text descText;

    void Awake()
    {
        instance = this;
    }

    void OnDestroy()
    {
        if (instance == this)
        {
            instance = null;
        }
    }

    /// <summary>
    /// With showLinkSuccess the dialog opens on the link-success info.
    /// </summary>
    public static LinkCodeDialog static_Show(Transform parent, bool showLinkSuccess)
    {
        // The prefab's root must carry a LinkCodeDialog, since GetComponent looks only on that
        // object.
        GameObject go = Instantiate(Resources.Load<GameObject>(PREFAB_PATH));
        new SetParentJob(go.transform, parent).exe();
        LinkCodeDialog dialog = go.GetComponent<LinkCodeDialog>();
        // Without showLinkSuccess the info panel keeps the active state the prefab was saved with.
        if (showLinkSuccess)
        {
            dialog.showInfoPanel(InfoLinkCodeState.LinkSuccess);
        }
        return dialog;
    }

    public void showInfoPanel(InfoLinkCodeState state)
    {
        BaseLanguageAdapter note = null;
        BaseLanguageAdapter desc = null;
        switch (state)
        {
            case InfoLinkCodeState.NotHave3rd: note = new NoteNotLogin(); desc = new DescNotLogin(); break;
            case InfoLinkCodeState.NotAvailableAccount: note = new NoteWrongAccount(); desc = new DescWrongAccount(); break;
            case InfoLinkCodeState.SamePlatform: note = new NoteSamePlatform(); desc = new DescSamePlatform(); break;
            case InfoLinkCodeState.CodeExpire: note = new NoteExpiredCode(); desc = new DescExpiredCode(); break;
            case InfoLinkCodeState.CodeInvalid: note = new NoteCodeInvalidLanguage(); desc = new DescCodeInvalidLanguage(); break;
            case InfoLinkCodeState.LinkSuccess: note = new NoteLinkSuccess(); desc = new DescLinkSuccess(); break;
            case InfoLinkCodeState.Accountexisted: note = new NoteAccountExsitedLanguage(); desc = new DescAccountExsitedLanguage(); break;
        }
        // A state with no case above leaves both adapters null, so the panel is hidden and the
        // texts keep their old values.
        infoPanel.SetActive(note != null);
        if (note != null)
        {
            noteText.text = note.getText();
            // Every case that sets note also sets desc, so desc is not null here.
            descText.text = desc.getText();
        }
    }
}
