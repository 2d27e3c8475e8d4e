/*
 * Handles warship clicks: a built warship opens the warship menu, while one at level zero or below
 * opens the upgrade dialog that matches its warship type.
 */
using UnityEngine;

public class WarshipHomeBehaviour : BaseBuildingHomeBehaviour{
   private Warship warship;
   protected override void Start() {
      base.Start();
      warship = GetComponent<Warship>();
      warship.onClick.AddListener(delegate {
         if (sfsBuilding.buildingLevel <= 0) {
            // The type comes from the server record's buildingId and is matched against four
            // warship ids in turn; each adapter is held as a WarshipUpgradeDialogController, so
            // all four share that type. An id matching none of them leaves the click without
            // effect.
            if (sfsBuilding.buildingId == (int)BuildingId.IdWarshipInfantry) {
               WarshipUpgradeDialogController adapter = new InfantryWarshipUpgradeDialogAdapter(sfsBuilding.buildingId);
               BuildingUpgradeDialog.static_Show(adapter, OverlayCanvasController.getIns().transform);
            }else if (sfsBuilding.buildingId == (int)BuildingId.IdWarshipSkirmisher) {
               WarshipUpgradeDialogController adapter = new SkirmisherWarshipUpgradeDialogAdapter(sfsBuilding.buildingId);
               BuildingUpgradeDialog.static_Show(adapter, OverlayCanvasController.getIns().transform);
            }else if (sfsBuilding.buildingId == (int)BuildingId.IdWarshipSupporter) {
               WarshipUpgradeDialogController adapter = new SupporterWarshipUpgradeDialogAdapter(sfsBuilding.buildingId);
               BuildingUpgradeDialog.static_Show(adapter, OverlayCanvasController.getIns().transform);
            }else if (sfsBuilding.buildingId == (int)BuildingId.IdWarshipCavalry) {
               WarshipUpgradeDialogController adapter = new CavalryWarshipUpgradeDialogAdapter(sfsBuilding.buildingId);
               BuildingUpgradeDialog.static_Show(adapter, OverlayCanvasController.getIns().transform);
            }
            
         } else {
            // The menu adapter takes the buildingId field and is the same for every warship type.
            var adapter = new WarshipMenuAdapter(buildingId);
            adapter.onFloatingMenuEvent.AddListener(onFloatingBuildingMenuEvent);                         
            MenuSelectedBuilding.instance.show(warship.MenuAnchor, MainCamera.cam, adapter);
         }
      });
   }
}
