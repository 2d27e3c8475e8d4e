/*
 * Opens the observatory's upgrade dialog while its level is zero or below and its floating menu
 * once built; both adapters take the buildingId field, and the menu's show and hide events feed
 * the base class animation handler.
 */
using UnityEngine;

public class ObservatoryHomeBehaviour : BaseBuildingHomeBehaviour {
   private Observatory observatory;
   protected override void Start() {
      base.Start();
      observatory = GetComponent<Observatory>();
      observatory.onClick.AddListener(delegate {
         if (sfsBuilding.buildingLevel <= 0) {
            var adapter = new ObservatoryUpgradeDialogAdapter(buildingId);
            BuildingUpgradeDialog.static_Show(adapter, OverlayCanvasController.getIns().transform);
         } else {
            var adapter = new ObservatoryMenuAdapter(buildingId);
            adapter.onFloatingMenuEvent.AddListener(onFloatingBuildingMenuEvent);                      
            MenuSelectedBuilding.instance.show(observatory.MenuAnchor, MainCamera.cam, adapter);
         }
      });
   }
}
