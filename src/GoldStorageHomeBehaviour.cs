/*
 * Opens the gold storage upgrade dialog when the building's level is zero or below and its
 * floating menu otherwise; the level comes from the server record at the moment of the click, and
 * the menu's show and hide events drive the base class animations.
 */
using UnityEngine;

public class GoldStorageHomeBehaviour : BaseBuildingHomeBehaviour{
   private GoldStorage goldStorage;
   protected override void Start() {
      base.Start();
      goldStorage = GetComponent<GoldStorage>();
      goldStorage.onClick.AddListener(delegate {
         if (sfsBuilding.buildingLevel <= 0) {
            var adapter = new GoldStorageUpgradeDialogAdapter(buildingId);
            BuildingUpgradeDialog.static_Show(adapter, OverlayCanvasController.getIns().transform);
         } else {
            var adapter = new GoldStorageMenuAdapter(buildingId);
            adapter.onFloatingMenuEvent.AddListener(onFloatingBuildingMenuEvent);                         
            MenuSelectedBuilding.instance.show(goldStorage.MenuAnchor, MainCamera.cam, adapter);
         }
      });
   }
}
