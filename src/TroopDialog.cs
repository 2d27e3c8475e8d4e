/*
 * Fills a content area with one troop item per unit type for a given building and level. The
 * public setData records the building id and level and decides whether the building is the warship
 * builder. It then fetches the unlocked units and the locked units. The private overload turns
 * each key/value pair of those objects into an item created from a prefab path. Each item is
 * parented to contentTransform, given a back-reference to this dialog, and loaded with its lock
 * state.
 */
using System.Collections.Generic;
using Sfs2X.Entities.Data;
using UnityEngine;
using UnityEngine.UI;

public class TroopDialog : BaseDialog {
    [Header("---------------------------------")]
    [Header("Choose Troop|Unit Panel")]
    [Header("---------------------------------")]
    public GameObject ParentPanel;

    public GameObject chooseTroopPanel;

    public RectTransform contentTransform;

    public Text title;

    [Header("---------------------------------")]
    [Header("Runtime variables.")]
    [Header("---------------------------------")]

    public int bId;
    int level;
    bool isWarship;

    /// <summary>
    /// Resource path of the item prefab instantiated once per unit type.
    /// </summary>
    string path = "Prefabs/Dialogs/TroopDialog/ChooseTroop/ChooseTroopItem";

    public List<string> listRuneId = new List<string>();
    public List<string> originListRuneIDs = new List<string>();

    public int selectedUnitType = 0;

    protected override void checkRequiredComponents() {

        if (contentTransform == null) {
            logRequiredComponent("contentTransform");
        }
    }

    public void setData(int _id, int _level) {
        title.text = new TitleChooseTroop().getText();
        bId = _id;
        level = _level;

        // isWarship must be set before items are built, because each item's loadData receives it.
        if (BuildingManager.getBuildingType(bId) == (int)Constant.MENU_BUILDING.BUILDER_WARSHIP) {
            isWarship = true;
        } else {
            isWarship = false;
        }

        // Unlocked units are created before locked ones, and both sets use the same content
        // parent.
        ISFSObject data = UnitManager.instance.getUnlockUnits(bId, level);
        setData(data);
        
        ISFSObject data1 = UnitManager.instance.getLockUnits(bId, level);
        setData(data1, isLocked: true);
    }

    void setData(ISFSObject o, bool isLocked = false) {
        string[] keys = o.GetKeys();
        
        foreach (string key in keys) {
            // Keys are unit types written as decimal strings, and values are levels, so key "3"
            // with value 2 yields an item for type 3 at level 2. A non-numeric key makes int.Parse
            // throw.
            int uType = int.Parse(key);
            int uLevel = o.GetInt(key);

            GameObject g = ResourceManager.createGameObject(path);
            new SetParentJob(
            g.transform,
            contentTransform).exe();

            // Scale is reset after parenting so the item keeps unit size under the content
            // transform.
            g.transform.localScale = Vector3.one;

            TroopItem tmpChooseTroopItem = g.GetComponent<TroopItem>();

            tmpChooseTroopItem.troopDialog = this;

            tmpChooseTroopItem.loadData(uType, uLevel, isWarship, bId, isLocked);
        }
    }
}
