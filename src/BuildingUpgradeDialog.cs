/*
 * Shows a building upgrade panel whose text, costs, unlock icons and image all come from a
 * BaseUpgradeDialogAdapter. static_Show instantiates the prefab, parents it, sets the adapter and
 * passes it the upgrade button before calling callbackAfterLoaded. Unity's Start runs later, so
 * setData then reads the adapter to fill the title or note, five info rows, unlock slots and
 * building image. A click either closes the panel, or reports Upgrade or Instant to the adapter
 * and then closes.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class BuildingUpgradeDialog : BaseDialog
{
    public GameObject go_TitleText, go_BuildingImage;

    [Header("Panel Right")]
    public List<GameObject> go_RightText;

    [Header("Note Panel")]
    public GameObject go_NoteText, go_BottomText;

    [Header("Upgrade Panel")]
    public GameObject go_BottomUpgrade, go_InstantCost, go_InstantButton,
        go_GoldCost, go_UpgradeButton, go_UpgradeTime;

    [Header("Upgrade Panel Text")]
    public Text InstantButtonText, UpgradeButtonText, go_UnlockText;

    [Header("Unlock Panel")]
    public GameObject go_UnlockPanel;
    public List<GameObject> go_UnlockPanelContent;
    private float timeUpgrade;
    private int countItemUnlock = 0;
    public BuildingV2 b;

    private HomeSceneController homeController
    {
        get
        {
            return HomeSceneController.instance;
        }
    }

    /// <summary>
    /// Set in Awake, which Unity runs inside Instantiate for an active prefab, so static_Show reads
    /// the new panel's button through it right after creating it.
    /// </summary>
    public static BuildingUpgradeDialog instance;
    void Awake()
    {
        instance = this;
    }

    void Start()
    {
        setData();
    }

    private void setData()
    {
        showTitleAndNote();
        showInfo();
        showUnlockItem(adapter.getUnlockSprite());
        showImage();
    }

    private void showTitleAndNote()
    {
        go_TitleText.GetComponent<Text>().text = adapter.getTitle();
        string note = adapter.getNote();
        // A null or empty note selects the upgrade layout with instant cost, gold cost and time;
        // any note shows the note text instead and hides the upgrade controls, toggling the note's
        // parent panel along with it.
        if (string.IsNullOrEmpty(note))
        {
            go_BottomText.SetActive(false);
            go_BottomUpgrade.SetActive(true);
            go_BottomText.transform.parent.gameObject.SetActive(false);

            InstantButtonText.text = new TextInstant().getText();
            UpgradeButtonText.text = new TextUpgrade().getText();

            go_InstantCost.GetComponent<Text>().text = adapter.getInstantCost();
            go_GoldCost.GetComponent<Text>().text = adapter.getUpgradeCost();
            go_UpgradeTime.GetComponent<Text>().text = adapter.getTime();
        }
        else
        {
            InstantButtonText.text = new TextInstant().getText();
            UpgradeButtonText.text = new TextUpgrade().getText();

            go_NoteText.GetComponent<Text>().text = new TextNoteLanguage().getText();
            go_BottomText.GetComponent<Text>().text = adapter.getNote();

            go_BottomText.SetActive(true);
            go_BottomUpgrade.SetActive(false);
            go_BottomText.transform.parent.gameObject.SetActive(true);
        }
    }

    private void showImage()
    {
        GameObject go = ResourceManager.createGameObject(adapter.getPath(), null);
        new SetParentJob(go.transform, go_BuildingImage.transform, false, false).exe();
        // The building is shown at three times its size with a centred pivot; wheat fields are
        // rescaled to 1.5 in playAnimWheatField.
        go.transform.localScale = Vector3.one * 3f;
        go.transform.localPosition = Vector3.zero;
        RectTransform rectTransform = go.transform.GetComponent<RectTransform>();
        rectTransform.pivot = Vector2.one * 0.5f;
        if (adapter.playAnimWheatField() != 0)
        {
            playAnimWheatField(go);
        }
    }
    private void showInfo()
    {
        // Each row takes four consecutive adapter values as name, icon, value and extent, so row 2
        // reads getInfoUpgrade8 to getInfoUpgrade11; go_RightText needs at least five entries.
        putRightText(adapter.getInfoUpgrade0(),
                        adapter.getInfoUpgrade1(),
                        adapter.getInfoUpgrade2(),
                        adapter.getInfoUpgrade3(), 0);

        putRightText(adapter.getInfoUpgrade4(),
                        adapter.getInfoUpgrade5(),
                        adapter.getInfoUpgrade6(),
                        adapter.getInfoUpgrade7(), 1);

        putRightText(adapter.getInfoUpgrade8(),
                        adapter.getInfoUpgrade9(),
                        adapter.getInfoUpgrade10(),
                        adapter.getInfoUpgrade11(), 2);

        putRightText(adapter.getInfoUpgrade12(),
                        adapter.getInfoUpgrade13(),
                        adapter.getInfoUpgrade14(),
                        adapter.getInfoUpgrade15(), 3);

        putRightText(adapter.getInfoUpgrade16(),
                        adapter.getInfoUpgrade17(),
                        adapter.getInfoUpgrade18(),
                        adapter.getInfoUpgrade19(), 4);
    }

    /// <summary>
    /// Wheat children are named by number; every stalk whose number is at most the adapter's count
    /// is shown and animated, and the rest are hidden. With a count of 3 and stalks named 1 to 5,
    /// stalks 1 to 3 appear and 4 and 5 stay hidden.
    /// </summary>
    private void playAnimWheatField(GameObject go)
    {
        go.transform.localScale = Vector3.one * 1.5f;
        Transform wheatContent = go.transform.Find("WheatList");
        for (int i = 0; i < wheatContent.childCount; i++)
        {
            Transform wheat = wheatContent.GetChild(i);
            // int.Parse throws if any child of WheatList has a non-numeric name.
            if (int.Parse(wheat.name) <= adapter.playAnimWheatField())
            {
                wheat.GetChild(0).gameObject.SetActive(true);
                StartCoroutine(activeAnimator(wheat.GetChild(0).GetComponent<Animator>(), Random.Range(0.1f, 1f), 2));
            }
            else
            {
                wheat.GetChild(0).gameObject.SetActive(false);
            }
        }
    }

    private void showUnlockItem(Sprite[] items)
    {
        // Sprite i goes into slot i, so go_UnlockPanelContent needs at least as many entries as
        // the array; an empty array hides the unlock panel.
        if (items.Length > 0)
        {
            go_UnlockPanel.SetActive(true);
            go_UnlockText.text = new UnlockText().getText();
            for (int i = 0; i < items.Length; i++)
            {
                Sprite item = items[i];
                go_UnlockPanelContent[i].SetActive(true);
                go_UnlockPanelContent[i].transform.GetChild(0).GetComponent<Image>().sprite = item;
                countItemUnlock++;

            }
        }
        else go_UnlockPanel.SetActive(false);
        for (int i = 0; i < items.Length; i++)
        {
            Sprite item = items[i];
            go_UnlockPanelContent[i].SetActive(true);
            go_UnlockPanelContent[i].transform.GetChild(0).GetComponent<Image>().sprite = item;
            countItemUnlock++;
        }
    }

    public void clickOn(GameObject go) {
        if ("CloseButton".Equals(go.name))
        {
            SoundEffectController.spawn0(SoundType.Button2);
            closeDialog(gameObject);
        }
        else if ("UpgradeButton".Equals(go.name))
        {
            SoundEffectController.spawn0(SoundType.Button);
            // The adapter decides what an upgrade does; this panel only reports the choice and
            // closes.
            adapter.onClicked(BaseUpgradeDialogAdapter.Type.Upgrade);
            closeDialog(gameObject);
        }
        else if ("InstantButton".Equals(go.name))
        {
            SoundEffectController.spawn0(SoundType.Button);
            adapter.onClicked(BaseUpgradeDialogAdapter.Type.Instant);
            closeDialog(gameObject);
        }
    }

    private void putRightText(string Name, string Icon, string value, string extent, int row)
    {
        go_RightText[row].SetActive(true);
        go_RightText[row].transform.Find("Name").GetComponent<Text>().text = Name;
        go_RightText[row].transform.Find("PanelValue/Icon").GetComponent<Text>().text = Icon;
        go_RightText[row].transform.Find("PanelValue/Value").GetComponent<Text>().text = value;
        // Width grows by 15 per character, so "120" gives 45; concatenating with "" turns a null
        // value into an empty string, giving 0 rather than throwing.
        go_RightText[row].transform.Find("PanelValue/Value").GetComponent<LayoutElement>().preferredWidth = 15 * (value + "").ToCharArray().Length;
        // An empty extent leaves the Extent text as it was; otherwise it is shown with a plus
        // sign, so "5" becomes "+5".
        if (extent.Length > 0)
        {
            go_RightText[row].transform.Find("PanelValue/Extent").GetComponent<Text>().text = "+" + extent;
        }
    }

    IEnumerator activeAnimator(Animator anim, float delay, int state)
    {
        // Playing the state and then disabling the animator holds it on that state until the
        // random delay ends, so stalks started together fall out of step.
        anim.Play("Idle" + state);
        anim.enabled = false;
        yield return new WaitForSeconds(delay);
        anim.enabled = true;
        anim.Play("Idle" + state);
    }

    public void setAdapter(BaseUpgradeDialogAdapter adapter)
    {
        this.adapter = adapter;
    }

    private BaseUpgradeDialogAdapter adapter;
    public static BuildingUpgradeDialog static_Show(BaseUpgradeDialogAdapter adapter, Transform parent)
    {
        string path = "Prefabs/Dialogs/BuildingUpgradeDialog/BuildingUpgradePanel";
        var pObj = Resources.Load<GameObject>(path);
        var g = Instantiate<GameObject>(pObj);
        new SetParentJob(g.transform, parent, false, false).exe();
        var p = g.GetComponent<BuildingUpgradeDialog>();
        p.setAdapter(adapter);
        // This reads the static instance rather than p, so it relies on Awake having already run
        // for the new panel.
        adapter.go_UpgradeButton = instance.go_UpgradeButton;
        adapter.callbackAfterLoaded();
        return p;
    }
}
