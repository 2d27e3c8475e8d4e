/*
 * Shows the castle's floating menu on every click, with no level check, and links the menu's show
 * and hide events to the base class animations.
 */
using UnityEngine;

public class CatleHomeBehaviour : BaseBuildingHomeBehaviour
{
   private Castle castle;
   protected override void Start() {
      base.Start();
      castle = GetComponent<Castle>();
      castle.onClick.AddListener(delegate {
         var adapter = new CastleMenuAdapter(buildingId);
         adapter.onFloatingMenuEvent.AddListener(onFloatingBuildingMenuEvent);                         
         MenuSelectedBuilding.instance.show(castle.MenuAnchor, MainCamera.cam, adapter);
      });
   }
}
