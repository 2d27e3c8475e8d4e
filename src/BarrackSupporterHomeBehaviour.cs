/*
 * Opens the supporter garrison UI on click: the upgrade dialog when the level is zero or below,
 * and otherwise the floating menu, whose show and hide events switch the base class animations.
 */
using UnityEngine;

public class BarrackSupporterHomeBehaviour : BaseBuildingHomeBehaviour {
   private BarrackSupporter barrackSupporter;
   protected override void Start() {
      base.Start();
      barrackSupporter = GetComponent<BarrackSupporter>();
      barrackSupporter.onClick.AddListener(delegate {
         // The level is read at click time from the record stored under buildingId.
         if (sfsBuilding.buildingLevel <= 0) {
            var adapter = new SupporterGarrisonUpgradeDialogAdapter(buildingId);
            BuildingUpgradeDialog.static_Show(adapter, OverlayCanvasController.getIns().transform);
         } else {
            var adapter = new SupporterGarrisonMenuAdapter(buildingId);
            adapter.onFloatingMenuEvent.AddListener(onFloatingBuildingMenuEvent);                      
            MenuSelectedBuilding.instance.show(barrackSupporter.MenuAnchor, MainCamera.cam, adapter);
         }
      });
   }
}
