/*
 * Routes a forge click to one of three UIs, checked in order: the upgrade dialog at level zero or
 * below, the hero item menu while the hero builder is busy, and otherwise the forge menu.
 */
using UnityEngine;


public class ForgeHomeBehaviour : BaseBuildingHomeBehaviour {
    private Forge forge;
   protected override void Start(){
      base.Start();
      forge = GetComponent<Forge>();
      forge.onClick.AddListener(delegate {
         if (sfsBuilding.buildingLevel <= 0) {
            var adapter = new ForgeUpgradeDialogAdapter(buildingId);
            BuildingUpgradeDialog.static_Show(adapter, OverlayCanvasController.getIns().transform);
         }
         else if (SmartFoxConnection.getIns().userBuilder.isHeroBuilderBusy){
            // The hero item menu takes no id, unlike the other adapters here, and still reports
            // show and hide to the base animation handler.
            var adapter = new HeroItemMenuAdapter();
            adapter.onFloatingMenuEvent.AddListener(onFloatingBuildingMenuEvent);                         
            MenuSelectedBuilding.instance.show(forge.MenuAnchor, MainCamera.cam, adapter);
         }else{
            // This passes the building object rather than the buildingId field.
            var adapter2 = new ForgeMenuAdapter(forge.buildingV2);
            adapter2.onFloatingMenuEvent.AddListener(onFloatingBuildingMenuEvent);                         
            MenuSelectedBuilding.instance.show(forge.MenuAnchor, MainCamera.cam, adapter2);
         }
      });
   }
}
