/*
 * Handles clicks on the defence statue and removes its lock layer once it is built.
 */
using UnityEngine;

public class DefStatueHomeBehaviour : BaseBuildingHomeBehaviour {
   private DefStatue defStatue;
   protected override void Start() {
      base.Start();
      defStatue = GetComponent<DefStatue>();
      defStatue.onClick.AddListener(delegate {
         // When the rune builder is available the defence statue menu opens, otherwise the rune
         // summoning menu; both report show and hide to the base animation handler.
         if (SmartFoxConnection.getIns().userBuilder.isRuneBuilderAvailable) {
            BaseMenuAdapter        adapter = new DefenceStatueMenuAdapter(buildingId);
            adapter.onFloatingMenuEvent.AddListener(onFloatingBuildingMenuEvent);                            
            MenuSelectedBuilding.instance.show(defStatue.MenuAnchor, MainCamera.cam, adapter);
         } else {
            BaseMenuAdapter        adapter = new RuneSummoningMenuAdapter(buildingId);
            adapter.onFloatingMenuEvent.AddListener(onFloatingBuildingMenuEvent);                            
            MenuSelectedBuilding.instance.show(defStatue.MenuAnchor, MainCamera.cam, adapter);
         }
      });

      // The lock layer is removed only here, at Start, and only for a level above zero.
      if (sfsBuilding.buildingLevel > 0) {
         defStatue.destroyLockLayer();
      }
   }
}
