/*
 * Fills a tower selection dialog with one TowerItem for every building returned by BuildingManager
 * for type 6. Unlocked entries are spawned first and locked ones after them, so unlocked towers
 * come first in the content list. Each entry is read as a child object holding "bi" for the
 * building id and "bl" for the level. Each item gets a back-reference to the dialog. clickOn
 * closes the dialog with a button sound.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using Sfs2X.Entities.Data;
using System;

public class TowerDialog : BaseDialog {
    [Header ("---------------------------------")]
    [Header ("GameDesigner hãy set vào.")]
    [Header ("---------------------------------")]
    public GameObject prefab_ChooseTowerItem;

    public GameObject prefab_TowerInfoItem;

    public List<GameObject> prefab_TowerItem;

    public Text textTitle;

    [Header ("---------------------------------")]
    [Header ("GameDesigner hãy set vào.")]
    [Header ("---------------------------------")]

    public Button btnClose;

    public GameObject ParentPanel;

    public RectTransform contentTransform;

    [Header ("---------------------------------")]
    [Header ("Runtime variables.")]
    [Header ("---------------------------------")]
    public int bId;

    /// <summary>
    /// Adds contentTransform to the base class's required-component check, because every spawned
    /// item is parented to it.
    /// </summary>
    protected override void checkRequiredComponents () {
        base.checkRequiredComponents ();

        if (contentTransform == null) {
            logRequiredComponent ("contentTransform");
        }
    }

    public void setData (int bID) {
        textTitle.text = new TitleChooseTower ().getText ();
        // The bID argument is stored for use at runtime. It does not change which buildings are
        // listed.
        bId = bID;
        ISFSObject datas = BuildingManager.getUnlockBuildings (6, true);
        setData (datas);

        ISFSObject datasLocked = BuildingManager.getLockBuildings (6);
        setData (datasLocked, true);
    }
    /// <summary>
    /// Walks every key of the given object. For example, two keys produce two items, each marked
    /// locked when isLocked is true.
    /// </summary>
    private void setData (ISFSObject o, bool isLocked = false) {
        string[] keys = o.GetKeys ();
        string key = string.Empty;
        int buildingId = 0;
        int level = 0;
        for (int i = 0; i < keys.Length; i++) {
            key = keys [i];
            ISFSObject s = o.GetSFSObject (key);
            buildingId = s.GetInt ("bi");
            level = s.GetInt ("bl");           

            GameObject g = Instantiate (prefab_ChooseTowerItem);
            new SetParentJob (g.transform, contentTransform).exe ();
            TowerItem item = g.GetComponent<TowerItem> ();
            //Custom spawn tower
            new SetParentJob (item.myTransform, contentTransform).exe ();
            // Resets the scale to one after reparenting, so items are not shown at the wrong size
            // under the content transform.
            item.myTransform.localScale = Vector3.one;
            item.towerDialog = this;
            item.setData (buildingId, level, s, isLocked);
        }
    }
    public void clickOn (GameObject go) {
        // Only an object named exactly "CloseButton" closes the dialog. Clicks from any other
        // object are ignored.
        if ("CloseButton".Equals(go.name)) {
            SoundEffectController.spawn0 (SoundType.Button2);
            closeDialog (this.gameObject);
        }
    }
}
