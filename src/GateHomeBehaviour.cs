/*
 * Handles gate clicks: a built gate opens the gate menu, and one at level zero or below opens the
 * upgrade dialog for its wall type.
 */
using UnityEngine;

public class GateHomeBehaviour : BaseBuildingHomeBehaviour {
   private Gate GATE;
   protected override void Start() {
      base.Start();
      GATE = GetComponent<Gate>();
      GATE.onClick.AddListener(delegate {
         if (sfsBuilding.buildingLevel <= 0) {
            // The upgrade dialog adapter is chosen by the buildingId field among four wall ids;
            // each is held as a WallUpgradeDialogAdapter, so all four share that type. Any other
            // id at level zero opens nothing on click.
            if (buildingId == (int)BuildingId.IdWallSteal) {
               WallUpgradeDialogAdapter adapter = new StealWallUpgradeDialogAdapter(buildingId);
               BuildingUpgradeDialog.static_Show(adapter, OverlayCanvasController.getIns().transform);
            }else if (buildingId == (int)BuildingId.IdWallThorn) {
               WallUpgradeDialogAdapter adapter = new ThornWallUpgradeDialogAdapter(buildingId);
               BuildingUpgradeDialog.static_Show(adapter, OverlayCanvasController.getIns().transform);
            }else if (buildingId == (int)BuildingId.IdWallMagic) {
               WallUpgradeDialogAdapter adapter = new MagicWallUpgradeDialogApdater(buildingId);
               BuildingUpgradeDialog.static_Show(adapter, OverlayCanvasController.getIns().transform);
            }else if (buildingId == (int)BuildingId.IdWallMiracle) {
               WallUpgradeDialogAdapter adapter = new MiracleWallUpgradeDialogAdapter(buildingId);
               BuildingUpgradeDialog.static_Show(adapter, OverlayCanvasController.getIns().transform);
            }



         } else {
            // The menu branch uses one adapter for every gate id.
            var adapter = new GateMenuAdapter(buildingId);
            adapter.onFloatingMenuEvent.AddListener(onFloatingBuildingMenuEvent);                         
            MenuSelectedBuilding.instance.show(GATE.MenuAnchor, MainCamera.cam, adapter);
         }
      });
   }
}
