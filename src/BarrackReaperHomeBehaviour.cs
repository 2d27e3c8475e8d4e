/*
 * Opens the reaper garrison UI on click: an upgrade dialog while the level is zero or below,
 * otherwise a floating menu whose show and hide events drive the base class animations.
 */
using UnityEngine;

[DisallowMultipleComponent]
public class BarrackReaperHomeBehaviour : BaseBuildingHomeBehaviour {
   private BarrackReaper barrackReaper;
   protected override void Start() {
      base.Start();
      barrackReaper = GetComponent<BarrackReaper>();
      barrackReaper.onClick.AddListener(delegate {
         if (sfsBuilding.buildingLevel <= 0) {
            // Takes the id from the server record, while the menu branch uses the buildingId
            // field.
            var adapter = new ReaperGarrisonUpgradeDialogAdapter(sfsBuilding.buildingId);
            BuildingUpgradeDialog.static_Show(adapter, OverlayCanvasController.getIns().transform);
         } else {
            var adapter = new ReaperGarrisonMenuAdapter(buildingId);
            adapter.onFloatingMenuEvent.AddListener(onFloatingBuildingMenuEvent);                      
            MenuSelectedBuilding.instance.show(barrackReaper.MenuAnchor, MainCamera.cam, adapter);
         }
      });
   }
}
