/*
 * Shared base for home-scene building components: it keeps the building's id and keeps its
 * animations and upgradable icon in step with client and server building events. setBuildingId
 * sets the id and attaches builder components; Start subscribes to SmartFoxConnection's events and
 * OnDestroy unsubscribes the same handlers. Subclasses call base.Start() first, then register a
 * click handler that reads buildingId when clicked and hooks menu adapters to
 * onFloatingBuildingMenuEvent.
 */
using UnityEngine;

[DisallowMultipleComponent]
public class BaseBuildingHomeBehaviour : MonoBehaviour {
   protected int buildingId;
   /// <summary>
   /// Looked up under buildingId on every access, so it reflects whatever the connection holds at
   /// that moment.
   /// </summary>
   protected SFSBuilding sfsBuilding { get { return SmartFoxConnection.getIns().userBuildings[buildingId]; } }
   public SFSBuilder userBuilder { get { return SmartFoxConnection.getIns().userBuilder; } }
   public bool isUpgrading { get { return userBuilder.isUpgradeBuilding(buildingId); } }
   /// <summary>
   /// Each call adds new components, since AddComponent never replaces existing ones.
   /// </summary>
   public void setBuildingId(int buildingId) {
      this.buildingId = buildingId;
      building.showUpgradableIcon(SmartFoxConnection.getIns().canUpgradeBuilding(buildingId));
      building.builderAnchor.gameObject.AddComponent<BuildingBuilderBehaviour>().setBuildingId((BuildingId)buildingId);
      // The reaper barrack gets unit and spell builders, the forge a hero item builder given the
      // Building, and both statue ids a rune builder given the id.
      if (buildingId == (int)BuildingId.IdBarrackReaper) {
         building.builderAnchor.gameObject.AddComponent<UnitBuilderBehaviour>();
         building.builderAnchor.gameObject.AddComponent<SpellBuilderBehaviour>();
      } else if (buildingId == (int)BuildingId.IdForge) {
         var b = building.builderAnchor.gameObject.AddComponent<HeroItemBuilderBehaviour>();
         b.building = building;
      } else if (buildingId == (int)BuildingId.IdNormalStatue || buildingId == (int)BuildingId.IdDefStatue) {
         var runeBuilder = building.builderAnchor.gameObject.AddComponent<RuneBuilderBehaviour>();
         runeBuilder.buildingId = buildingId;
      }

      if (isUpgrading) {
         building.playAnimUpgrading();
      } else {
         building.playAnimIdle();
      }
   }
   
   /// <summary>
   /// Fetched with GetComponent on every access, so a Building must sit on the same GameObject.
   /// </summary>
   public Building building {
      get {
         return GetComponent<Building>();
      }
   }
   
   public SmartFoxConnection smartFoxConnection => SmartFoxConnection.getIns();
   
   /// <summary>
   /// Handlers are added only if connected when Start runs; OnDestroy checks the connection again
   /// at its own time.
   /// </summary>
   protected virtual void Start () {
      if (SmartFoxConnection.isConnected) {
         smartFoxConnection.clientBuildingBoostHandler.AddListener(clientBuildingBoostMessage);
         smartFoxConnection.clientBuildingFinishHandler.AddListener(clientBuildingFinishMessage);
         smartFoxConnection.clientBuildingInstantHandler.AddListener(clientBuildingInstantMessage);
         smartFoxConnection.clientBuildingChangeHandler.AddListener(clientBuildingChangeMessage);
         
         smartFoxConnection.sfsBuildingInstantHandler.AddListener(handleBuildingInstantMessage);
         smartFoxConnection.sfsBuildingUpgradeHandler.AddListener(handleBuildingUpgradeMessage);
         smartFoxConnection.sfsBuildingFinishHandler.AddListener(handleBuildingFinishMessage);
         smartFoxConnection.sfsBuildingBoostHandler.AddListener(handleBuildingBoostMessage);
         smartFoxConnection.sfsBuildingCancelHandler.AddListener(handleBuildingCancelMessage);
      }
   }
   
   protected virtual void OnDestroy() {
      if (SmartFoxConnection.isConnected) {
         smartFoxConnection.clientBuildingBoostHandler.RemoveListener(clientBuildingBoostMessage);
         smartFoxConnection.clientBuildingFinishHandler.RemoveListener(clientBuildingFinishMessage);
         smartFoxConnection.clientBuildingInstantHandler.RemoveListener(clientBuildingInstantMessage);
         smartFoxConnection.clientBuildingChangeHandler.RemoveListener(clientBuildingChangeMessage);
         
         smartFoxConnection.sfsBuildingInstantHandler.RemoveListener(handleBuildingInstantMessage);
         smartFoxConnection.sfsBuildingUpgradeHandler.RemoveListener(handleBuildingUpgradeMessage);
         smartFoxConnection.sfsBuildingFinishHandler.RemoveListener(handleBuildingFinishMessage);
         smartFoxConnection.sfsBuildingBoostHandler.RemoveListener(handleBuildingBoostMessage);
         smartFoxConnection.sfsBuildingCancelHandler.RemoveListener(handleBuildingCancelMessage);
      }
   }

   private void updateUpgradableSign() {
      building.showUpgradableIcon(SmartFoxConnection.getIns().canUpgradeBuilding(buildingId));
   }
   
   protected virtual void Update () {
      
   }

   /// <summary>
   /// Gets true when a floating menu shows and false when it hides; isUpgrading picks the variant,
   /// so hiding during an upgrade returns to the upgrading animation rather than idle.
   /// </summary>
   protected void onFloatingBuildingMenuEvent(bool isShow) {
      if (isShow) {
         if (isUpgrading) {
            building.playAnimUpgradingAndSelecting();
         } else {
            building.playAnimSelect();
         }
      } else {
         if (isUpgrading) {
            building.playAnimUpgrading();
         } else {
            building.playAnimIdle();
         }
      }
   }

   /// <summary>
   /// The client input handlers call playLoadingAnim(0) only for a message naming this building.
   /// </summary>
   private void clientBuildingFinishMessage(BuildingMessage.Finish.InputMessage inputMessage) {
      if (inputMessage.buildingId == buildingId) {
         building.playLoadingAnim(0);
      }
   }

   private void clientBuildingBoostMessage(BuildingMessage.Boost.InputMessage inputMessage) {
      if (inputMessage.buildingId == buildingId) {
         building.playLoadingAnim(0);
      }
   }

   private void clientBuildingInstantMessage(BuildingMessage.Instant.InputMessage inputMessage) {
      if (inputMessage.buildingId == buildingId) {
         building.playLoadingAnim(0);
      }
   }

   /// <summary>
   /// Integer division by ten matches ids that differ only in the last digit: 31 and 35 both give
   /// 3, while 29 gives 2.
   /// </summary>
   private void clientBuildingChangeMessage(BuildingMessage.Change.InputMessage inputMessage) {
      if (inputMessage.buildingId / 10 == buildingId / 10) {
         building.playLoadingAnim(0);
      }
   }
   
   /// <summary>
   /// An upgrade reply for this id starts the upgrading animation.
   /// </summary>
   private void handleBuildingUpgradeMessage(BuildingMessage.Upgrade.OutputMessage outputMessage) {
      if (outputMessage.buildingId == buildingId) {
         building.playAnimUpgrading();
      }
   }

   /// <summary>
   /// Refreshes the upgradable icon whatever building the reply names, as the instant and boost
   /// handlers also do.
   /// </summary>
   private void handleBuildingFinishMessage(BuildingMessage.Finish.OutputMessage outputMessage) {
      updateUpgradableSign();
   }

   private void handleBuildingInstantMessage(BuildingMessage.Instant.OutputMessage outputMessage) {
      updateUpgradableSign();
   }

   private void handleBuildingBoostMessage(BuildingMessage.Boost.OutputMessage outputMessage) {
      updateUpgradableSign();
   }

   private void handleBuildingCancelMessage(BuildingMessage.Cancel.OutputMessage outputMessage) {
      if (outputMessage.buildingId == buildingId) {
      }
   }
}
