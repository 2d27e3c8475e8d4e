/*
 * Runs the pyramid tomb dialog. setData resets the tomb counters, builds five chest boxes and
 * chooses one of three layouts: the fight panel with a countdown, all stages cleared with a
 * next-tomb button, or the lock panel. clickOn opens the battle scene, unlocks, or moves to the
 * next tomb. Unlocking fades the lock panel out through LerpColor, and nextTomb starts the
 * cooldown timer, which lowers remainTime once per second. A chest click fills the balloon with
 * the chest's scarab price, or with the shortfall and its diamond cost.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using System;
using Sfs2X.Entities.Data;
using Sfs2X.Core;
using Sfs2X.Entities;

public class PyramidDialog : BaseDialog {
    public Text text_TotalScarab;

    public GameObject go_LockPanel;

    [Header("Fight Panel")]
    public GameObject go_FightPanel;
    public Text text_TombOpenTitle;
    public Text text_TombOpenTime;
    public GameObject go_NextTomb;
    public List<GameObject> go_ListTombStage;
    /// <summary>
    /// Lowered by one on each cooldown tick. A value above zero selects the countdown layout in
    /// setData and blocks lockPyramid's fade.
    /// </summary>
    [HideInInspector] public float remainTime;
    [HideInInspector] public int curTomb;
    [HideInInspector] public int curTombStage;

    [Header("ChestBox")]
    public List<Sprite> sprite_Chest;
    public GameObject prefab_ChestBox;
    public GameObject go_ChestBoxContent;

    [Header("Balloon Chest")]
    public GameObject go_Balloon;
    public GameObject prefab_ChestRewardItem;
    public GameObject go_RewardItemContent;
    public Text text_NumberReward;
    public Text text_ChestName;
    public GameObject go_ChestIcon;
    public Text text_Scarab_Miss;
    public Text text_Diamond_Miss;
    public Text text_Scarab_Chest;

    /// <summary>
    /// overtime and smoothness set the fade: each step adds 1 / 0.5 * 0.02 = 0.04 to t and waits
    /// 0.02 s, so a fade takes about 25 steps, or roughly half a second.
    /// </summary>
    private float overtime = 0.5f;
    private float smoothness = 0.02f;

    // Use this for initialization
    void Start()
    {
        if (isConnected)
        {
            // The listener is added only when connected. Responses that arrive while disconnected
            // never reach this dialog.
            sfs.AddEventListener(SFSEvent.EXTENSION_RESPONSE, OnExtensionResponse);
        }
    }

    void OnExtensionResponse(BaseEvent evt)
    {
        string cmd = (string)evt.Params["cmd"];
        Room room = (Room)evt.Params["room"];
        // A missing params object is replaced with an empty SFSObject, so code in the branches can
        // read it without null checks.
        ISFSObject dataObj = (ISFSObject)evt.Params["params"];

        if (dataObj == null)
        {
            dataObj = SFSObject.NewInstance();
        }

        if ("wg".Equals(cmd))
        {

        }
        else if ("cloudbuy".Equals(cmd))
        {
        }
    }

    public void setData(GameObject go_Land)
    {
        // Each setData starts from tomb 1, stage 1, with no time left, and these values choose the
        // layout below.
        curTomb = 1;
        curTombStage = 1;
        remainTime = 0;

        //load ChestBox
        for (int i = 0; i < 5; i++)
        {
            GameObject go_ChestBox = Instantiate(prefab_ChestBox);
            new SetParentJob(go_ChestBox.transform, go_ChestBoxContent.transform, false, false).exe();
            Button btn_ChestBox = go_ChestBox.GetComponent<Button>();
            bool isChestOpenable = false;

            if (isChestOpenable)
            {
                go_ChestBox.transform.Find("ChestIcon").GetComponent<Image>().sprite = sprite_Chest[0];
                int scarabOpenChestBox = 100;
                go_ChestBox.transform.Find("ChestPrice").GetComponent<Text>().text = "" + scarabOpenChestBox;
                btn_ChestBox.interactable = true;
                // go_ChestBox is declared inside the loop, so each listener captures its own box.
                btn_ChestBox.onClick.AddListener(() => OnBtnOpenChestBox(go_ChestBox, scarabOpenChestBox));
            }
            else
            {
                go_ChestBox.transform.Find("Default").gameObject.SetActive(true);
                btn_ChestBox.interactable = false;
            }
        }
        //load Lock or not
        if (remainTime > 0)
        {
            // The old repeating call is cancelled first. Two running timers would lower remainTime
            // twice per second.
            CancelInvoke("cooldown");
            InvokeRepeating("cooldown", 0, 1);
            go_FightPanel.SetActive(true);
            go_LockPanel.SetActive(false);                   
            text_TombOpenTitle.text = string.Format("Tomb {0} will close in :", "" + curTomb);
            text_TombOpenTime.text = GameUtils.formatDateTime(remainTime);
            // In the countdown layout, stages 1 and 2 are shown cleared and stage 3 is not.
            showTombStage(1, 20, true);
            showTombStage(2, 20, true);
            showTombStage(3, 60, false);
        }
        else if (curTombStage == 3)
        {
            go_FightPanel.SetActive(true);
            go_LockPanel.SetActive(false);

            showTombStage(1, 20, true);
            showTombStage(2, 20, true);
            showTombStage(3, 60, true);

            // The title shows curTombStage + 1, so stage 3 reads "Tomb 4 treasure
            // secured.Hurray!".
            text_TombOpenTitle.text = string.Format("Tomb {0} treasure secured.Hurray!", curTombStage + 1);

            //allow next 
            go_NextTomb.SetActive(true);
            go_NextTomb.transform.Find("NextStage").GetComponent<Text>().text = "Tomb " + (curTombStage + 1);
        }
        else
        {
            go_NextTomb.SetActive(false);
            go_FightPanel.SetActive(false);
            go_LockPanel.SetActive(true);
        }
    }


    /// <summary>
    /// stage is 1-based, so stage 1 reads go_ListTombStage[0]. A cleared stage shows TextClear and
    /// hides its icon and tab. Only stages 1 and 2 have a WayClear child to toggle. The scarab
    /// count is written in every case.
    /// </summary>
    void showTombStage(int stage, int scarab, bool cleared)
    {
        GameObject go_StageTomb = go_ListTombStage[stage - 1];
        go_StageTomb.transform.Find("TextClear").gameObject.SetActive(cleared);
        if (stage < 3)
            go_StageTomb.transform.Find("WayClear").gameObject.SetActive(cleared);
        go_StageTomb.transform.Find("Icon").gameObject.SetActive(!cleared);
        go_StageTomb.transform.Find("TabImage").gameObject.SetActive(!cleared);
        go_StageTomb.transform.Find("Icon/TombScarab").GetComponent<Text>().text = "" + scarab;
    }


    public void clickOn(GameObject go)
    {
        if ("CloseButton".Equals(go.name))
        {
            SoundEffectController.spawn0(SoundType.Button2);
            this.closeDialog();
        }
        else if ("TombStage".Equals(go.name))
        {
            SoundEffectController.spawn0(SoundType.Button);
            ScreenManager.ShowBatleScene();
        }
        else if ("LockPanel".Equals(go.name))
        {
            SoundEffectController.spawn0(SoundType.Button);
            unlockPyramid();
        }
        else if (go.name.StartsWith("NextTomb"))
        {
            SoundEffectController.spawn0(SoundType.Button);
            nextTomb();
        }
    }

    void unlockPyramid()
    {
        // Counts up the tomb, then fades the lock panel out, and LerpColor deactivates it.
        curTomb++;
        StartCoroutine(LerpColor(false));
    }

    void lockPyramid()
    {
        // Fades the lock panel in only when no countdown time is left.
        if (remainTime <= 0)
        {
            StartCoroutine(LerpColor(true));
        }
    }

    IEnumerator LerpColor(bool showCloud)
    {
        // The lock panel must carry a CanvasGroup. The coroutine runs on this dialog, so it keeps
        // going while the panel itself is being shown or hidden.
        CanvasGroup canvasGroup = go_LockPanel.transform.GetComponent<CanvasGroup>();
        float rate = 1.0f / overtime * smoothness;
        float t = 0;
        while (t < 1)
        {
            t += rate;
            // showCloud false fades alpha from 1 toward 0. True fades it from 0 toward 1.
            if (!showCloud)
            {
                canvasGroup.alpha = 1 - t;
            }
            else
            {
                canvasGroup.alpha = t;
            }

            yield return new WaitForSeconds(smoothness);

        }
        // The lock panel is hidden after fading out and stays shown after fading in.
        if (!showCloud)
            go_LockPanel.SetActive(false);
    }


    void tap2Scout()
    {

    }

    void OnBtnOpenChestBox(GameObject go, int chestScarab)
    {
        go_Balloon.SetActive(true);
        int curScarab = UserController.getUserPowerStone(SmartFoxConnection.getMe());
        // The price is compared with the user's power stones. With a price of 100 and 60 held, the
        // balloon shows 60 and the diamond cost of the missing 40.
        bool isNotEnoughScarab = chestScarab > curScarab ? true : false;
        go_Balloon.transform.Find("NotEnoughScarab").gameObject.SetActive(isNotEnoughScarab);
        go_Balloon.transform.Find("EnoughScarab").gameObject.SetActive(!isNotEnoughScarab);

        if (isNotEnoughScarab)
        {
            text_Scarab_Miss.text = "" + curScarab;
            text_Diamond_Miss.text = "" + GameUtils.exchangeRes2Diamond(ResourceType.scarab, chestScarab - curScarab);
        }
        else
            text_Scarab_Chest.text = "" + chestScarab;

        // Destroy takes effect only at the end of the frame, so childCount stays the same during
        // this loop and every old reward item is removed.
        for (int i = 0; i < go_RewardItemContent.transform.childCount; i++)
        {
            Destroy(go_RewardItemContent.transform.GetChild(i).gameObject);
        }

        ISFSArray sfsArr = SFSArray.NewInstance();

        // One reward item is created for each entry in sfsArr.
        for (int i = 0; i < sfsArr.Count; i++)
        {
            GameObject go_ChestReward = Instantiate(prefab_ChestRewardItem);
            new SetParentJob(go_ChestReward.transform, go_RewardItemContent.transform, false, false).exe();
            go_ChestReward.transform.localScale = Vector3.one;
            go_ChestReward.transform.localPosition = Vector3.zero;

        }

        text_ChestName.text = "";
        text_NumberReward.text = "" + 2;

    }

    void nextTomb()
    {
        // Fades the lock panel in first when no time remains. The panel is then made active
        // directly below.
        lockPyramid();

        go_FightPanel.SetActive(false);
        go_LockPanel.SetActive(true);
        // Names the tomb after the next one, curTomb + 1. The stage view shows all three stages
        // cleared.
        text_TombOpenTitle.text = string.Format("Tomb {0} will close in :", "" + (curTomb + 1));
        text_TombOpenTime.text = GameUtils.formatDateTime(remainTime);
        showTombStage(1, 20, true);
        showTombStage(2, 20, true);
        showTombStage(3, 60, true);

        go_NextTomb.SetActive(false);

        //execute timer sau khi unlock
        CancelInvoke("cooldown");
        InvokeRepeating("cooldown", 0, 1);
    }

    void cooldown()
    {
        // Lowers the count by one each second. It stops at zero and cancels itself there.
        remainTime--;
        if (remainTime <= 0)
        {
            remainTime = 0;
            CancelInvoke("cooldown");
        }
        // The label is updated on the final tick as well, so it ends showing zero.
        text_TombOpenTime.text = GameUtils.formatDateTime(remainTime);
    }
}
