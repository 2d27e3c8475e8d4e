/*
 * Every click opens the gunship floating menu, with no level check, and the menu's show and hide
 * events switch the base class between select and idle or upgrading animations.
 */
using UnityEngine;

public class GunshipHomeBehaviour : BaseBuildingHomeBehaviour
{
   private Gunship gunship;
   protected override void Start() {
      base.Start();
      gunship = GetComponent<Gunship>();
      gunship.onClick.AddListener(delegate {
         var adapter = new GunshipMenuAdapter(buildingId);
         adapter.onFloatingMenuEvent.AddListener(onFloatingBuildingMenuEvent);                      
         MenuSelectedBuilding.instance.show(gunship.MenuAnchor, MainCamera.cam, adapter);
      });
   }
}
