/*
 * Shows one troop or spell card in the academy list: its model, the gold cost of the next level,
 * and whether it can be upgraded, is being upgraded, or is locked behind a higher academy level.
 * AcademyDialog sets troopupgradeJsonO and then calls loadUnit and setItemData. Start fills any
 * unset inspector references by child name and, when connected, registers for server messages. A
 * finished-upgrade message for this card's type runs setItemData again with the new level.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Sfs2X;
using Sfs2X.Core;
using Sfs2X.Entities.Data;
using Sfs2X.Requests;
using Sfs2X.Util;
                     
public class AcademyDialogItem : RisingMonoBehaviour
{
    [Header("---------------------------------")]
    [Header("GameDesigner hãy set vào.")]
    [Header("---------------------------------")]
    public RectTransform myTransform;
    public TMPro.TextMeshProUGUI GoldCostText;
    public Transform troopImageAnchor;
    public Text UnlockString;
    public Button btnChooseUnit;
    public Image btnChooseUnitImage;
    public Button Upgrading;
    public Button ButtonInfo;
    public Sprite cardDisableSpr;
    public Sprite cardSpr;

    [Header("---------------------------------")]
    [Header("Runtime variables.")]
    [Header("---------------------------------")]
    public int buildingLevel;
    /// <summary>
    /// Upgrade limits for the academy's current level, keyed "t" plus a type. It must be set before
    /// setItemData, which reads it.
    /// </summary>
    public ISFSObject troopupgradeJsonO;
    /// <summary>
    /// Type of the troop shown, kept so server messages can be matched to this card.
    /// </summary>
    int type;
    
    private void logRequiredComponent(string component)
    {
    }

    /// <summary>
    /// Each reference falls back to a child found by name only when it was left empty in the
    /// inspector. If Find returns null, the following GetComponent throws. btnChooseUnitImage is
    /// taken from btnChooseUnit, so that order must stay.
    /// </summary>
    void Start()
    {
        if (isConnected) addExtensionResponseHandler();

        if (myTransform == null)
        {
            myTransform = transform.GetComponent<RectTransform>();
            logRequiredComponent("myTransform");
        }

        if (GoldCostText == null)
        {
            GoldCostText = myTransform.Find("GoldCost").GetComponent<TMPro.TextMeshProUGUI>();
            logRequiredComponent("GoldCostText");
        }

        if (troopImageAnchor == null)
        {
            troopImageAnchor = transform.Find("TroopImage").transform;
            logRequiredComponent("troopImageAnchor");
        }

        if (UnlockString == null)
        {
            UnlockString = myTransform.Find("UnlockString").GetComponent<Text>();
            logRequiredComponent("UnlockString");
        }

        if (btnChooseUnit == null)
        {
            btnChooseUnit = myTransform.Find("Buttonchoice").GetComponent<Button>();
            logRequiredComponent("this.btnChooseUnit");
        }

        if (btnChooseUnitImage == null)
        {
            btnChooseUnitImage = btnChooseUnit.GetComponent<Image>();
            logRequiredComponent("this.btnChooseUnitImage");
        }

        if (Upgrading == null)
        {
            Upgrading = myTransform.Find("Upgrading").GetComponent<Button>();
            logRequiredComponent("this.Upgrading");
        }

        if (ButtonInfo == null)
        {
            ButtonInfo = myTransform.Find("ButtonInfo").GetComponent<Button>();
            logRequiredComponent("this.ButtonInfo");
        }
    }

    /// <summary>
    /// Units use the blue asset variant and spells the plain one; the coroutine below builds the
    /// path.
    /// </summary>
    public void loadUnit(int type, bool blnUnit = true)
    {
        if (blnUnit)
            StartCoroutine(loadUnit(type, troopImageAnchor, false));
        else
            StartCoroutine(loadUnit(type, troopImageAnchor, true));
    }

    /// <summary>
    /// Cost comes from the next level's entry, or zero if there is none, and is shown in red when
    /// gold is short. The card is reset to its default look first, then one of three cases applies.
    /// level is the highest level the academy allows for this type. When it is above lv, the card
    /// is upgradable unless the queue is already upgrading this type; otherwise the card is locked
    /// and shows the academy level needed.
    /// </summary>
    public void setItemData(int itemID, int _type, int lv, ISFSObject itemJsonO, ISFSObject itemJson1, bool blnUnit = true)
    {
        type = _type;
        var upcost = itemJson1 != null ? itemJson1.GetInt("up_cost") : 0;
        var str = GameUtils.formatNumber(upcost);
        GoldCostText.text = string.Format((!SmartFoxConnection.isEnoughGold(upcost)) ? "<color=red>{0}</color>" : "{0}", str);

        var level = troopupgradeJsonO.GetInt(string.Format("t{0}", type));
        Upgrading.gameObject.SetActive(false);
        btnChooseUnitImage.sprite = cardSpr;
        GoldCostText.gameObject.SetActive(true);
        UnlockString.gameObject.SetActive(true);

        // Example: allowed 4 with current 3 is upgradable or upgrading; allowed 3 with current 3
        // is locked.
        if (level > lv)
        {
            if (checkIsUpgrading(type, blnUnit))
            {
                Upgrading.gameObject.SetActive(true);

                Upgrading.onClick.AddListener(delegate
                {
                    new UnitIsUpgradingNotifycationAdapter().show();
                });

                GoldCostText.gameObject.SetActive(false);
                btnChooseUnitImage.sprite = cardDisableSpr;
                btnChooseUnit.interactable = false;
                UnlockString.gameObject.SetActive(false);
            }
            else
            {
                btnChooseUnit.interactable = true;
                UnlockString.gameObject.SetActive(false);
            }
        }
        else
        {
            btnChooseUnit.interactable = true;
            // This listener runs alongside the one AcademyDialog adds; that one returns early in
            // this state.
            btnChooseUnit.onClick.AddListener(delegate
            {
                new RequiredAcademyLevel(getAcademyLevel4Upgrade(itemID));
            });
            UnlockString.gameObject.SetActive(true);
            UnlockString.text = new TitleAcademyDialogLanguage().getText() + "\n" + new LvLanguage().getText() + getAcademyLevel4Upgrade(itemID) + "\n" + new RequiredLanguage().getText();
            GoldCostText.gameObject.SetActive(false);
            btnChooseUnitImage.sprite = cardDisableSpr;
        }
    }

    /// <summary>
    /// The path is built from type times 100: type 3 gives "Prefabs/Creep/300/UI_Blue300" for a
    /// unit and "Prefabs/Creep/300/UI_300" for a spell. The coroutine waits one frame at a time
    /// until the prefab is loaded, then places the model under parent at 1.5 scale.
    /// </summary>
    IEnumerator loadUnit(int type, Transform parent, bool isSpell)
    {
        var defID = "" + (type * 100);
        var aSetName = "UI_" + ((isSpell) ? "" : "Blue") + defID;
        var path = "Prefabs/Creep/" + defID + "/" + aSetName;

        var def = PrefabControllerV2.instance.loadPrefab(path, true);

        while (def.prefab == null) yield return null;

        var go = GameObject.Instantiate(def.prefab) as GameObject;
        var unitTransform = go.transform;

        new SetParentJob(unitTransform, parent).exe();
        unitTransform.localScale = Vector3.one * 1.5f;
    }

    /// <summary>
    /// Scans academy levels above buildingLevel in order and returns the first whose limit for this
    /// type exceeds the current level. Example: buildingLevel 2 and lv 3, with limit 3 at level 3
    /// and limit 4 at level 4, gives 4. Returns 0 if no level qualifies. Rows are fetched by index
    /// as strings, so levels are expected to be numbered consecutively up to Size() - 1.
    /// </summary>
    int getAcademyLevel4Upgrade(int unitID)
    {
        var type = UnitManager.getType(unitID);
        var lv = UnitManager.getLv(unitID);
        var json = RuntimeCenterData.TROOP_UPGRADE;
        var requiredLv = 0;

        for (int i = buildingLevel + 1; i < json.Size(); i++)
        {
            requiredLv = json.GetSFSObject(i.ToString()).GetInt(string.Format("t{0}", type));

            if (requiredLv <= (lv))
                continue;

            return i;
        }

        return 0;
    }

    /// <summary>
    /// A type counts as upgrading when it matches the single type the queue holds for its kind.
    /// </summary>
    bool checkIsUpgrading(int type, bool blUnit)
    {
        if (blUnit)
        {
            if (QueueManager.unitType == type)
                return true;

            return false;
        }
        else
        {
            if (QueueManager.spellType == type)
                return true;

            return false;
        }
    } 

    /// <summary>
    /// Any command other than these two is ignored.
    /// </summary>
    protected override void handleExtensionResponse(string cmd, ISFSObject o)
    {
        if ("uf".Equals(cmd))
            StartCoroutine(HandleUnitFinish(o));
        else if ("sf".Equals(cmd))
            StartCoroutine(HandleSpellFinish(o));
    }

    /// <summary>
    /// Waits two frames, then reads the finished type and level. The IDs use this card's stored
    /// type. They are only used when it equals the finished type, so the card refreshes only for
    /// its own troop.
    /// </summary>
    IEnumerator HandleUnitFinish(ISFSObject o)
    {
        yield return null;
        yield return null;
        var _type = o.GetInt("uti");
        var lv = o.GetInt("uli");
        var itemId = UnitManager.getID(type, lv);
        var json = RuntimeCenterData.UNIT;
        var itemJsonO = json.GetSFSObject(itemId.ToString());
        var id1 = UnitManager.getID(type, lv + 1);
        var itemJson1 = json.GetSFSObject(id1.ToString());

        if (type == _type)
            setItemData(itemId, _type, lv, itemJsonO, itemJson1);
    }

    /// <summary>
    /// Same as the unit handler, but for spells; passing false makes the spell queue the one that
    /// is checked.
    /// </summary>
    IEnumerator HandleSpellFinish(ISFSObject o)
    {
        yield return null; 
        yield return null;
        var _type = o.GetInt("sti");
        var lv = o.GetInt("sli");
        var itemId = UnitManager.getID(type, lv);
        var json = RuntimeCenterData.SPELL;
        var itemJsonO = json.GetSFSObject(itemId.ToString());
        var id1 = UnitManager.getID(type, lv + 1);
        var itemJson1 = json.GetSFSObject(id1.ToString());

        if (type == _type)
            setItemData(itemId, _type, lv, itemJsonO, itemJson1, false);
    }
}
