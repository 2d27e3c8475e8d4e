/*
 * Runs the market stall in the home scene: a click opens the upgrade dialog, collects gold or
 * opens the stall menu, and a balloon shows when gold is ready. Readiness depends on the time
 * since the stall's last collection, checked against TEN_MINUTE. The balloon is refreshed by a
 * repeating timer, by changes to two user variables and by every gold-collect reply; Start adds
 * these listeners and OnDestroy removes them before the base cleanup runs.
 */
using System.Collections.Generic;
using UnityEngine;

[DisallowMultipleComponent]
public class MarketStallHomeBehaviour : BaseBuildingHomeBehaviour{
   private const   string TAG = "MarketStallHomeBehaviour";
   public const int TEN_MINUTE = 10 * 60 * 1000;
   public const int FIVE_MINUTE = 5 * 60 * 1000;
   private MarketStall marketStall;
   protected override void Start() {
      base.Start();
      
      /// We need update the balloon every time we have changes in user Gold
      SmartFoxConnection.getIns().sfsMyUserVariableChangedHandler.AddListener(handleUserVariableUpdated);
      // Added even when the connection is down, unlike the base class's listeners.
      SmartFoxConnection.getIns().sfsBuildingGoldCollectHandler.AddListener(handleCollectGoldMessage);
      
      marketStall = GetComponent<MarketStall>();
      marketStall.onClick.AddListener(delegate {
         if (sfsBuilding.buildingLevel <= 0) {
            var adapter = new MarketUpgradeDialogAdapter(buildingId);
            BuildingUpgradeDialog.static_Show(adapter, OverlayCanvasController.getIns().transform);
         } else {
            // A ready stall collects, unless gold storage is full; then a notification and the
            // stall menu are shown instead.
            LifeCycle lifecycle = calculateLifeCycle();
            if (lifecycle == LifeCycle.Have) {
               bool isFullGoldStorage = SmartFoxConnection.getIns().userVariableController.isFullGold;
               if (isFullGoldStorage) {
                  new GoldStorageFullNotificationAdapter().show();
                  var adapter = new MarketStallMenuAdapter(marketStall.buildingV2);
                  adapter.onFloatingMenuEvent.AddListener(onFloatingBuildingMenuEvent);                     
                  MenuSelectedBuilding.instance.show(marketStall.MenuAnchor, MainCamera.cam, adapter);
               } else {
                  // Play sound when collecting Gold from Mine
                  SoundEffectController.spawn0(SoundType.Coin_Spawn);
                  
                  marketStall.playAnimCollect();
                  // The gold itself appears later, when the server's reply reaches
                  // handleCollectGoldMessage.
                  BuildingMessage.CollectGold.InputMessage inputMessage =  BuildingMessage.CollectGold.InputMessage.builder()
                                                         .withBuildingId(buildingId)
                                                         .build();
                  // False means the queue did not accept the message; the collect animation has
                  // already played by then.
                  bool success = SmartFoxConnection.getIns().sendMessageInQueue("bgc", inputMessage);
                  if (!success) {
                     new NetworkMessageQueueBusyNotificationAdapter().show();
                  }
               }
            } else {
               var adapter = new MarketStallMenuAdapter(marketStall.buildingV2);
               adapter.onFloatingMenuEvent.AddListener(onFloatingBuildingMenuEvent);			         
               MenuSelectedBuilding.instance.show(marketStall.MenuAnchor, MainCamera.cam, adapter);
            }
         }
      });
      
      if (sfsBuilding.buildingLevel > 0) {
         marketStall.changeRandomStuffSprite();
      }

      // Unity calls updateUI by name after one second and then every sixty seconds, so renaming
      // the method silently stops the timer.
      InvokeRepeating("updateUI", 1f, 60f);
   }

   /// <summary>
   /// Called when the script is being destroyed.
   /// </summary>
   protected override void OnDestroy() {
      SmartFoxConnection.getIns().sfsMyUserVariableChangedHandler.RemoveListener(handleUserVariableUpdated);
      SmartFoxConnection.getIns().sfsBuildingGoldCollectHandler.RemoveListener(handleCollectGoldMessage);
      base.OnDestroy();
   }

   /// <summary>
   /// Only changes that include "g" or "gq" refresh the balloon.
   /// </summary>
   private void handleUserVariableUpdated(UserVariableController controller, List<string> changedVars) {
      if (changedVars.Contains("g") ||
          changedVars.Contains("gq")) {
         updateUI();
      }
   }

   private void handleCollectGoldMessage(BuildingMessage.CollectGold.OutputMessage outputMessage) {
      // Only the collected stall shows the flying gold; every stall refreshes.
      if (outputMessage.buildingId == buildingId) {
         HomeSceneController.instance.showFlyableGold(outputMessage.moreGold, building.MenuAnchor);
      }
      updateUI();
   }

   /// <summary>
   /// Subtracts the record's collectTime from the current time: collectTime 1,000,000 and now
   /// 1,600,000 give 600,000, equal to TEN_MINUTE, so Have; 599,999 gives None.
   /// </summary>
   private LifeCycle calculateLifeCycle() {
      var sfsBuilding = SmartFoxConnection.getIns().userBuildings[buildingId];
      var durationFromCollected = GameUtils.getCurrentTimeJava() - sfsBuilding.collectTime;
      if (durationFromCollected >= TEN_MINUTE) {
          return LifeCycle.Have;
      } else
         return LifeCycle.None;
   }

   /// <summary>
   /// Skips stalls at level zero or below. An upgrade hides the balloon whatever the lifecycle;
   /// otherwise a ready stall shows it with the full-storage look set from isFullGold, and an
   /// unready one hides it.
   /// </summary>
   public void updateUI() {
      if (sfsBuilding.buildingLevel > 0) {
         var lifecycle = calculateLifeCycle();
         if (SmartFoxConnection.getIns().userBuilder.isUpgradeBuilding(buildingId)) {
            marketStall.showBalloon(false);
         } else if (lifecycle == LifeCycle.Have) {
            bool isFullGoldStorage = SmartFoxConnection.getIns().userVariableController.isFullGold;
            marketStall.showFullGoldBallon(isFullGoldStorage);
            marketStall.showBalloon(true);
         } else {
            marketStall.showBalloon(false);
         }
      }
   }

   public enum LifeCycle
   {
      None = 0,
      Have = 2,
   }
}
