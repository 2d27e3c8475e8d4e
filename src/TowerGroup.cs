/*
 * Shows the tower choice list. OnEnable sets the title each time the object is shown, and Start
 * builds the list once. Clicking an item either opens the tower's info panel or selects that tower
 * and closes the dialog.
 */
using UnityEngine;
using UnityEngine.UI;

[DisallowMultipleComponent]
public class TowerGroup : MonoBehaviour {
  [SerializeField] Text textTitle;
  [SerializeField] RectTransform contentTransform;
  [SerializeField] TowerInfoDialog towerInfoDialog;
  [SerializeField] GameObject towerDialog;

  void Start() {
    setBuildingId();
  }

  void OnEnable() {
    textTitle.text = new TitleChooseTower().getText();
  }

  public void setBuildingId() {
    // The list starts from SFSUnit.Utils.towers, and the player's own tower buildings, converted
    // to units, replace entries that share a key.
    var towers = SFSUnit.Utils.towers;
    var sfsBuildings = SFSBuilding.Utils.filterByType(
      SmartFoxConnection.getIns().userBuildings,
      BuildingType.TOWER
    );
    var towerBuildingBuildings = SFSBuilding.Utils.convertToUnit(sfsBuildings);

    foreach (var tower in towerBuildingBuildings) {
      towers[tower.Key] = tower.Value;
    }

    //instantiate
    var prefab = Resources.Load<GameObject>("Prefabs/Dialogs/TowerDialog/TowerItem");
    // One TowerItem is created per entry. Each item reports its clicks back through onClickItem.
    foreach (var tower in towers) {
      var itemGameObject = Instantiate(prefab);
      itemGameObject.transform.SetParent(contentTransform, false);

      var itemBinder = itemGameObject.GetComponent<TowerItem>();
      itemBinder.onItemClick.AddListener(onClickItem);
      itemBinder.setSFSUnit(tower.Value);
    }
  }

  void onClickItem(SFSUnit sfsUnit, int action) {
    // Action 0 opens the info panel, hides this list and changes the title to the tower's name.
    // Any other action selects the tower.
    if (action == 0) {
      towerInfoDialog.setSFSUnit(sfsUnit);
      towerInfoDialog.gameObject.SetActive(true);
      gameObject.SetActive(false);

      textTitle.text = UnitNameResolver.resolve(sfsUnit.unitIdWithLevel0).getText();
    }
    else {
      // The change message is sent only when the tower is not already in use.
      if (SmartFoxConnection.getIns().userUse.isNotUseBuilding(sfsUnit.unitType)) {
        var inputMessage = BuildingMessage.Change.InputMessage
          .builder()
          .withBuildingId(sfsUnit.unitType)
          .build();

        var success = SmartFoxConnection.getIns()
          .sendRealMessage("gchange", inputMessage, true);

        if (success == false) {
          new NetworkMessageQueueBusyNotificationAdapter().show();
        }
      }

      // The whole dialog is destroyed in every case, including when sending the message fails.
      Destroy(towerDialog);
    }
  }
}
