/*
 * Shows a reusable confirmation popup whose texts, icons and button action all come from a
 * BaseInstantDialogAdapter. static_Show loads the prefab, parents it, hands over the adapter and
 * gives the adapter the button icon. Start then fills the widgets from the adapter once. A click
 * on any object other than the close button runs the adapter's action before the popup closes.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class InstantDialog : BaseDialog
{
    public const string D_INSTANTUPGRADE = "Prefabs/Dialogs/BuildingInstantDialog/InstantUpgradePanel";
    [SerializeField]
    private Text number;
    public Text info;
    public Text title;
    public Image iconButton;
    public GameObject go_Button;
    [Header("Cancel")]
    public GameObject cancelPanel;
    public Text cancelText;
    public Image iconCancel;

    /// <summary>
    /// Set in Awake, which Unity runs during Instantiate, so static_Show reads the dialog it has
    /// just created.
    /// </summary>
    public static InstantDialog instance;
    private BaseInstantDialogAdapter adapter;
    void Awake()
    {
        instance = this;
    }
    public void disableBoost(int bID)
    {
        adapter.disableBoost();
        closeDialog(gameObject);
    }
    public void disableCancel(int bID)
    {
        closeDialog(gameObject);
    }
    void Start()
    {
        setData();
    }
    void setData()
    {
        title.text = adapter.getTitle();
        info.text = adapter.getInfo();
        number.text = adapter.getButtonText();
        string cost = adapter.getCancel();
        // An empty cancel text means a plain confirm popup; otherwise the text is a cost, shown
        // beside the adapter's icon in the cancel panel.
        if (string.IsNullOrEmpty(cost))
        {
            iconButton.gameObject.SetActive(true);
            cancelPanel.gameObject.SetActive(false);
        }
        else
        {
            iconButton.gameObject.SetActive(false);
            cancelPanel.SetActive(true);
            cancelText.text = cost;
            iconCancel.sprite = adapter.getIcon();
        }
        // These checks run last so that an adapter can hide icons the branch above has just
        // enabled.
        if (adapter.hideIconButton())
        {
            iconButton.gameObject.SetActive(false);
        }
        if (adapter.hideIconCancel())
        {
            iconCancel.gameObject.SetActive(false);
        }
    }
    public void clickOn(GameObject go)
    {
        if ("CloseButton".Equals(go.name))
        {
            SoundEffectController.spawn0(SoundType.Button2);
            closeDialog(gameObject);
        }
        else
        {
            SoundEffectController.spawn0(SoundType.Button2);
            adapter.onClickedButton();
            closeDialog(gameObject);
        }
    }
    public void setAdapter(BaseInstantDialogAdapter adapter)
    {
        this.adapter = adapter;
    }
    /// <summary>
    /// The adapter is set here, before Unity calls Start, because setData reads it and would fail
    /// on a null adapter.
    /// </summary>
    public static InstantDialog static_Show(BaseInstantDialogAdapter adapter, Transform parent)
    {
        GameObject instantDialog = Resources.Load<GameObject>(D_INSTANTUPGRADE);
        GameObject go = (GameObject)MonoBehaviour.Instantiate(instantDialog);
        new SetParentJob(go.transform, parent, false).exe();
        InstantDialog dialog = go.GetComponent<InstantDialog>();
        dialog.setAdapter(adapter);
        adapter.button = instance.iconButton.gameObject;
        adapter.callbackAfterLoaded();
        return dialog;
    }
}
