/*
 * Handles statue clicks by opening one of two floating menus, and removes the lock layer once the
 * statue is built.
 */
using UnityEngine;

public class StatueHomeBehaviour : BaseBuildingHomeBehaviour {
   private Statue statue;
   protected override void Start() {
      base.Start();
      statue = GetComponent<Statue>();
      statue.onClick.AddListener(delegate {
         // A busy rune builder opens the rune summoning menu; otherwise the colossus menu opens.
         // No level check is made before either.
         if (SmartFoxConnection.getIns().userBuilder.isRuneBuilderBusy) {
            BaseMenuAdapter        adapter = new RuneSummoningMenuAdapter(buildingId); 
            adapter.onFloatingMenuEvent.AddListener(onFloatingBuildingMenuEvent);                            
            MenuSelectedBuilding.instance.show(statue.MenuAnchor, MainCamera.cam, adapter);
         } else {
            BaseMenuAdapter        adapter = new ColossusMenuAdapter(buildingId);
            adapter.onFloatingMenuEvent.AddListener(onFloatingBuildingMenuEvent);                      
            MenuSelectedBuilding.instance.show(statue.MenuAnchor, MainCamera.cam, adapter);
         }
      });

      // Checked only at Start, with the level as read then.
      if (sfsBuilding.buildingLevel > 0) {
         statue.destroyLockLayer();
      }
   }
}
