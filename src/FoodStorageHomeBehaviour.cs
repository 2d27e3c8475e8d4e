/*
 * Opens the food storage upgrade dialog while the building's level is zero or below, otherwise its
 * floating menu; the level is read from the server record at click time, so a finished build
 * changes the result without restarting.
 */
using UnityEngine;

public class FoodStorageHomeBehaviour : BaseBuildingHomeBehaviour {
   private FoodStorage foodStorage;
   protected override void Start() {
      base.Start();
      foodStorage = GetComponent<FoodStorage>();
      foodStorage.onClick.AddListener(delegate {
         if (sfsBuilding.buildingLevel <= 0) {
            var adapter = new FoodStorageUpgradeDialogAdapter(buildingId);
            BuildingUpgradeDialog.static_Show(adapter, OverlayCanvasController.getIns().transform);
         } else {
            var adapter = new FoodStorageMenuAdapter(buildingId);
            adapter.onFloatingMenuEvent.AddListener(onFloatingBuildingMenuEvent);                         
            MenuSelectedBuilding.instance.show(foodStorage.MenuAnchor, MainCamera.cam, adapter);
         }
      });
   }
}
