/*
 * Fills containerTransform with one list item per user spell and per user unit, using a prefab
 * loaded asynchronously from Resources. Start begins the load, and Update polls it each frame and
 * builds the list once the load is done. Each item's click goes to clickShowInfo, which hides this
 * list and shows the matching detail panel.
 */
using UnityEngine;
using UnityEngine.Serialization;

[DisallowMultipleComponent]
public class AcademyUnitListBehaviour : MonoBehaviour {

    [SerializeField]
    private Transform containerTransform;

    [SerializeField]
    private UnitInfoGroup troopInfoAcademyDialog;
    [FormerlySerializedAs ("academyDialogSpellInfoBehaviour")]
    [SerializeField]
    private SpellInfoGroup spellInfoGroup;

    /// <summary>
    /// Holds the pending load and is set to null after the first completed poll, so the list is
    /// built only once.
    /// </summary>
    private ResourceRequest resourceRequest;
    private void Start() {

        resourceRequest = Resources.LoadAsync("Prefabs/Dialogs/AcademyDialog/AcademyItem/AcademyItem");

    }

    private void Update() {

        // Polling isDone each frame lets the load finish over several frames without a coroutine.
        if (resourceRequest != null && resourceRequest.isDone) {

            onPrefabLoaded(resourceRequest.asset as GameObject);
            resourceRequest = null;

        }

    }


    private void onPrefabLoaded(GameObject prefab) {

        // Spells are instantiated before units, so spell items come first in the container.
        loadSpell(prefab);

        loadUnit(prefab);

    }

    private void loadSpell(GameObject prefab) {

        foreach (var item in SmartFoxConnection.getIns().userSpells) {

            GameObject instance = Instantiate(prefab);
            // Passing false keeps the prefab's local layout values instead of preserving its world
            // position under the new parent.
            instance.transform.SetParent(containerTransform, false);
            var academyDialogItem = instance.GetComponent<AcademyDialogItem>();
            academyDialogItem.setSFSSpell(item.Value);

            academyDialogItem.onItemClick.AddListener(clickShowInfo);
        }

    }

    private void loadUnit(GameObject prefab) {

        foreach (var itemPair in SmartFoxConnection.getIns().userUnits) {

            GameObject instance = Instantiate(prefab);
            instance.transform.SetParent(containerTransform, false);
            var academyDialogItem = instance.GetComponent<AcademyDialogItem>();
            academyDialogItem.setSFSUnit(itemPair.Value);
            academyDialogItem.onItemClick.AddListener(clickShowInfo);
        }
    }

    /// <summary>
    /// A type of 1 opens the panel in upgrade mode, and any other value opens plain info. An object
    /// that is neither an SFSSpell nor an SFSUnit only hides the list.
    /// </summary>
    private void clickShowInfo(object unitOrSpell, int type) {

        gameObject.SetActive(false);

        if (unitOrSpell is SFSSpell) {
            spellInfoGroup.setSFSSpell(unitOrSpell as SFSSpell, type == 1);
            spellInfoGroup.gameObject.SetActive(true);
        } else if (unitOrSpell is SFSUnit) {
            troopInfoAcademyDialog.setSFSUnit(unitOrSpell as SFSUnit, type == 1);
            troopInfoAcademyDialog.gameObject.SetActive(true);
        }

    }


}
