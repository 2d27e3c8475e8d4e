/*
 * Builds the academy screen: a list of cards for each owned spell and unit, plus a detail panel
 * that replaces the list when a card's info or upgrade button is pressed. setData reads the
 * upgrade limits for the building's level, then creates one card per entry, spells first, and
 * wires each card's buttons back to this dialog. The info and upgrade panels are placed over
 * LowPanel and hide it and the title. onBtnBack shows both again and destroys the panel by the
 * name it was given.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Sfs2X;
using Sfs2X.Core;
using Sfs2X.Entities.Data;
using Sfs2X.Requests;
using Sfs2X.Util;
                   
public class AcademyDialog : BaseDialog
{
    [Header("Các prefabs")]
    public GameObject prefab_AcademyItem;
    public GameObject prefab_TroopInfoItem;
    public GameObject prefab_TroopUpgradeItem;
	public Text title;

    [Header("Cac component can dung trong dialog.")]
    public GameObject ParentPanel;
    public Transform contentTransform;

    [Header("Các biến control runtime logic.")]
    public BuildingV2 b;
    /// <summary>
    /// Upgrade limits for the current building level, keyed "t" plus a troop type. Every card
    /// shares this object, and it is read again when a card's choose button is clicked.
    /// </summary>
    ISFSObject troopupgradeJsonO;

    protected override void checkRequiredComponents()
    {
        if (contentTransform == null)
            logRequiredComponent("this.contentTransform");
    }

    /// <summary>
    /// b must be assigned before this is called, since its level selects the row of TROOP_UPGRADE.
    /// </summary>
    public void setData()
    {
		title.text = new TitleAcademyDialogLanguage().getText();
		troopupgradeJsonO = RuntimeCenterData.TROOP_UPGRADE.GetSFSObject("" + b.level);
        var o = RuntimeCenterData.myspellData;
        var json = RuntimeCenterData.SPELL;
        setData(o, json, false);

        o = UnitManager.sortUnit(UnitManager.instance.myunitsData);
        json = RuntimeCenterData.UNIT;
        setData(o, json, true);
    }

    /// <summary>
    /// Each key of o is a troop type written as a number, and its value is the owned level;
    /// int.Parse throws on a non-numeric key. The entry for the next level is also fetched so the
    /// card can show the cost of upgrading.
    /// </summary>
    private void setData(ISFSObject o, ISFSObject json, bool blnUnit = true)
    {
        var keys = o.GetKeys();
        var key = "";
        int type;
        int val;
        int itemID;
        for (int i = 0; i < keys.Length; i++)
        {
            key = keys[i];
            type = int.Parse(key);
            val = o.GetInt(key);
            itemID = UnitManager.getID(type, val);
            var itemJsonO = json.GetSFSObject(itemID.ToString());
            // itemJson1 is passed on as found; the card treats null as a cost of zero.
            var id1 = UnitManager.getID(type, val + 1);
            var itemJson1 = json.GetSFSObject(id1.ToString());
            bornItem(itemID, type, val, itemJsonO, itemJson1, blnUnit);
        }
    }

    void bornItem(int itemID, int type, int lv, ISFSObject itemJsonO, ISFSObject itemJson1, bool blnUnit = true)
    {
        var itemGO = GameObject.Instantiate(prefab_AcademyItem) as GameObject;
        new SetParentJob(itemGO.transform, contentTransform).exe();

        var academyDI = itemGO.GetComponent<AcademyDialogItem>();
        academyDI.myTransform.localScale = Vector3.one;
        academyDI.troopupgradeJsonO = troopupgradeJsonO;
        // The limit is looked up at click time, not when the card is made. With limit 3 and level
        // 3, onBtnUpgradeUnit returns at once, and the card's own locked-state listener handles
        // the click instead.
        academyDI.btnChooseUnit.onClick.AddListener(delegate
        {
            onBtnUpgradeUnit(itemJsonO, troopupgradeJsonO.GetInt("t" + type), lv, blnUnit);
        });

        academyDI.ButtonInfo.onClick.AddListener(delegate
        {
            onBtnInfoUnit(itemID, blnUnit);
        });

        academyDI.loadUnit(type, blnUnit);
        academyDI.setItemData(itemID, type, lv, itemJsonO, itemJson1, blnUnit);
    }

    public void clickOn(GameObject go)
    {
        if ("CloseButton".Equals(go.name))
        {
            SoundEffectController.spawn0(SoundType.Button2);
            closeDialog(gameObject);
        }
    }

    public void onBtnInfoUnit(int unitID, bool blnUnit = true)
    {
        SoundEffectController.spawn0(SoundType.Button);

        var LowPanel = ParentPanel.transform.Find("LowPanel").gameObject;

        // The panel is named so onBtnBack can find and destroy it under ParentPanel. It takes
        // LowPanel's position so it sits where the list was.
        var troopInfoDialog = GameObject.Instantiate(prefab_TroopInfoItem) as GameObject;
        new SetParentJob(troopInfoDialog.transform, ParentPanel.transform).exe();

        troopInfoDialog.transform.localScale = Vector3.one;
        troopInfoDialog.name = "TroopInfoItem";
        troopInfoDialog.transform.localPosition = LowPanel.transform.localPosition;

        var btnBackTroop = troopInfoDialog.transform.Find("BackButton").GetComponent<Button>();

        btnBackTroop.onClick.AddListener(delegate
        {
            onBtnBack("TroopInfoItem");
        });

        LowPanel.SetActive(false);
        ParentPanel.transform.Find("TitleText").gameObject.SetActive(false);
        var troopInfoScrip = troopInfoDialog.GetComponent<TroopInfoAcademyDialog>();
        troopInfoScrip.unitID = unitID;
        troopInfoScrip.setData(blnUnit);
    }

    /// <summary>
    /// Opens only while the academy limit is above the current level: limit 4 with level 3 opens
    /// the panel, limit 3 with level 3 does nothing. The panel gets the building and this dialog so
    /// it can use them once an upgrade starts.
    /// </summary>
    public void onBtnUpgradeUnit(ISFSObject o, int upgradableLv, int lv, bool blnUnit = true)
    {
        if (upgradableLv <= lv)
            return;

        SoundEffectController.spawn0(SoundType.Button);

        var LowPanel = ParentPanel.transform.Find("LowPanel").gameObject;

        var troopupgradeDialog = GameObject.Instantiate(prefab_TroopUpgradeItem) as GameObject;
        new SetParentJob(troopupgradeDialog.transform, ParentPanel.transform).exe();

        troopupgradeDialog.transform.localScale = Vector3.one;
        troopupgradeDialog.name = "TroopUpgradeItem";
        troopupgradeDialog.transform.localPosition = LowPanel.transform.localPosition;

        var btnBackTroop = troopupgradeDialog.transform.Find("BackButton").GetComponent<Button>();

        btnBackTroop.onClick.AddListener(delegate
        {
            onBtnBack("TroopUpgradeItem");
        });

        LowPanel.SetActive(false);
        ParentPanel.transform.Find("TitleText").gameObject.SetActive(false);
        var troopupgradeScrip = troopupgradeDialog.GetComponent<TroopUpgradeDialog>();
        troopupgradeScrip.setData(o, blnUnit);
        troopupgradeScrip.building = this.b;
        troopupgradeScrip.dialog_parent = this.gameObject;
    }

    /// <summary>
    /// objNeedDestroy must equal the name given when the panel was created; otherwise Find returns
    /// null and the Destroy line throws.
    /// </summary>
    public void onBtnBack(string objNeedDestroy)
    {
        SoundEffectController.spawn0(SoundType.Button2);
        ParentPanel.transform.Find("LowPanel").gameObject.SetActive(true);
        ParentPanel.transform.Find("TitleText").gameObject.SetActive(true);
        GameObject.Destroy(ParentPanel.transform.Find(objNeedDestroy).gameObject);
    }
}
