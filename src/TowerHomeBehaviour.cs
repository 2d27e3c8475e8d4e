/*
 * Handles tower clicks: a built tower opens the tower menu, and one at level zero or below opens
 * the upgrade dialog for its tower type.
 */
using UnityEngine;

public class TowerHomeBehaviour : BaseBuildingHomeBehaviour {
   private Tower tower;
   protected override void Start() {
      base.Start();
      tower = GetComponent<Tower>();
      tower.onClick.AddListener(delegate {
         if (sfsBuilding.buildingLevel <= 0) {

            // The switch is on the server record's buildingId, not the buildingId field used by
            // the menu branch. Each of the four tower ids has its own adapter class; any other id
            // falls through the switch and the click shows nothing.
            switch (sfsBuilding.buildingId) {
               case (int)BuildingId.IdTowerCannon:
                  var adapter1 = new CannonTowerUpgradeDialogAdapter(sfsBuilding.buildingId);
                  BuildingUpgradeDialog.static_Show(adapter1, OverlayCanvasController.getIns().transform);
                  break;
               
               case (int)BuildingId.IdTowerFire:
                  var adapter2 = new FireTowerUpgradeAdapter(sfsBuilding.buildingId);
                  BuildingUpgradeDialog.static_Show(adapter2, OverlayCanvasController.getIns().transform);
                  break;
               
               case (int)BuildingId.IdTowerThunder: 
                  var adapter3 = new ThunderTowerUpgradeDialogAdapter(sfsBuilding.buildingId);
                  BuildingUpgradeDialog.static_Show(adapter3, OverlayCanvasController.getIns().transform);
                  break;
               
               case (int)BuildingId.IdTowerBlizzard:
                  var adapter4 = new BlizzardTowerUpgradeDialogAdapter(sfsBuilding.buildingId);
                  BuildingUpgradeDialog.static_Show(adapter4, OverlayCanvasController.getIns().transform);
                  break;
            }
         } else {
            // One menu adapter serves every tower type, taking the id from the field.
            var adapter = new TowerMenuAdapter(buildingId);
            adapter.onFloatingMenuEvent.AddListener(onFloatingBuildingMenuEvent);                         
            MenuSelectedBuilding.instance.show(tower.MenuAnchor, MainCamera.cam, adapter);
         }
      });
   }
}
