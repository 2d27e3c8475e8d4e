/*
 * Opens the hero altar's floating menu on click and switches the altar between select and idle
 * animations as that menu shows and hides.
 */
using UnityEngine;

public class HeroAltarHomeBehaviour : MonoBehaviour{
   private HeroAltar heroAltar;
   protected int      buildingId;

   /// <summary>
   /// Only stores the id; no builder components, icons or network events are set up here.
   /// </summary>
   public void setBuildingId(int buildingId) {
      this.buildingId = buildingId;
   }
   
   protected void Start() {
      heroAltar = GetComponent<HeroAltar>();
      heroAltar.onClick.AddListener(delegate {
         var adapter = new HeroAltarMenuAdapter(buildingId);
         adapter.onFloatingMenuEvent.AddListener(onFloatingBuildingMenuEvent);
         MenuSelectedBuilding.instance.show(heroAltar.MenuAnchor, MainCamera.cam, adapter);
      });  
   }

   protected void onFloatingBuildingMenuEvent(bool isShow) {
      if (isShow) {
         heroAltar.playAnimSelect();       
      } else {
         heroAltar.playAnimIdle();
      }
   }
}
