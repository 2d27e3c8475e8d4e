/*
 * Feeds an upgrade dialog for one of the player's buildings. The constructor reads the live
 * building record by id and the master data rows for its current and next level, and works out the
 * diamond cost for finishing instantly. The getters turn that data into the dialog's text: the
 * gold cost, the instant cost, the build time, a note and a prefab path. onClicked handles two
 * buttons. Upgrade passes through builder checks, which subclasses switch on through the virtual
 * check properties, then a gold check, and then queues an upgrade message; Instant checks diamonds
 * and then opens a confirmation dialog.
 */
using UnityEngine;

public class BaseBuildingUpgradeDialogAdapter : BaseUpgradeDialogAdapter {
  protected SFSBuilding sfsBuilding;
  protected MBuilding mBuilding;
  protected MBuilding nextLevelBuilding;
  protected int instantCost;

  public BaseBuildingUpgradeDialogAdapter(
    int buildingId
  ) {
    sfsBuilding = SmartFoxConnection.getIns().userBuildings[buildingId];
    // The next level's row is read at buildingLevel + 1. The getters and onClicked describe this
    // row, not the current one.
    nextLevelBuilding = MasterDataController.instance.buildingDatas[sfsBuilding.buildingTypeEnum][sfsBuilding.buildingLevel + 1];
    // Level 0 means the building is not built yet, so mBuilding reuses the level-1 row. For
    // example, at level 0 both mBuilding and nextLevelBuilding hold the level-1 data.
    if (sfsBuilding.buildingLevel > 0) {
      mBuilding = MasterDataController.instance.buildingDatas[sfsBuilding.buildingTypeEnum][sfsBuilding.buildingLevel];
    }
    else {
      mBuilding = nextLevelBuilding;
    }
    // This is computed once, from the next level's gold cost and build time. getInstantCost and
    // the Instant click both use this cached value.
    instantCost = GameUtils.getInstantCost(nextLevelBuilding.goldCost, nextLevelBuilding.buildTime);
  }

  /// <summary>
  /// Each access reads the connection singleton again, so the builder state is current at click
  /// time.
  /// </summary>
  protected SFSBuilder sfsBuilder {
    get {
      return SmartFoxConnection.getIns().userBuilder;
    }
  }

  protected UserVariableController userVariableController {
    get {
      return SmartFoxConnection.getIns().userVariableController;
    }
  }

  public override string getUpgradeCost() {
    if (userVariableController.isEnoughGold(nextLevelBuilding.goldCost)) {
      return nextLevelBuilding.goldCost.ToString();
    }
    else {
      // The rich-text color tag turns the cost red when the player's gold is below it.
      return string.Format("<color=red>{0}</color>", nextLevelBuilding.goldCost.ToString());
    }
  }

  public override string getInstantCost() {
    return instantCost.ToString();
  }

  public override string getTime() {
    return GameUtils.formatDateTimeWithMilis(nextLevelBuilding.buildTime, false);
  }

  /// <summary>
  /// When the server-side check allows the upgrade, the base note is shown. Otherwise a max-level
  /// note appears if there is no next-level row, or a note giving the required headquarters level.
  /// </summary>
  public override string getNote() {
    var canEnabled = SmartFoxConnection.getIns().canUpgradeBuilding(sfsBuilding.buildingId);

    if (canEnabled) {
      return base.getNote();
    }
    else {
      if (nextLevelBuilding == null) {
        return new NoteMaxCastle().getText();
      }
      else {
        return new NoteNeedCastle(nextLevelBuilding.hqLevelReqire).getText();
      }
    }
  }

  public override string getPath() {
    // The prefab is resolved for the next level. With returnMinLevelIfLevelZero set, the resolver
    // is asked for the lowest level when the level is 0.
    return ResourceManager.Prefabs.Building.homeBuildingMap[sfsBuilding.buildingId]
      .resolve(sfsBuilding.buildingId, nextLevelBuilding.level, returnMinLevelIfLevelZero: true);
  }

  /// <summary>
  /// The four check properties default to false. A subclass overrides one to true so that an
  /// upgrade also needs that builder to be free.
  /// </summary>
  public virtual bool checkSpellBuilder {
    get { return false; }
  }

  public virtual bool checkUnitBuilder {
    get { return false; }
  }

  public virtual bool checkHeroBuilder {
    get { return false; }
  }

  public virtual bool checkRuneBuilder {
    get { return false; }
  }

  public override void onClicked(Type type) {
    // The checks run in this order: hero, rune, unit, spell, then the building builder. The first
    // one that blocks opens its boost dialog, and nothing else happens.
    if (type == Type.Upgrade) {
      if (checkHeroBuilder
        && sfsBuilder.isHeroBuilderAvailable == false) {
        var adapter = new HeroItemBoostOtherDialogAdapter();
        InstantDialog.static_Show(
          adapter,
          OverlayCanvasController.getIns().transform
        );
      }
      else if (checkRuneBuilder
        && sfsBuilder.isRuneBuilderAvailable == false) {
        var instantDialog = new RuneBoostOtherDialogAdapter();
        InstantDialog.static_Show(
          instantDialog,
          OverlayCanvasController.getIns().transform
        );
      }
      else if (checkUnitBuilder
        && sfsBuilder.isUnitBuilderAvailable == false) {
        var instantDialog = new UnitBoostOtherDialogAdapter();
        InstantDialog.static_Show(
          instantDialog,
          OverlayCanvasController.getIns().transform
        );
      }
      else if (checkSpellBuilder
                && sfsBuilder.isSpellBuilderAvailable == false) {
        var instantDialog = new SpellBoostOtherDialogAdapter();
        InstantDialog.static_Show(
          instantDialog,
          OverlayCanvasController.getIns().transform
        );
      }
      else if (sfsBuilder.isBuildingBuilderAvailable(userVariableController.isHaveTwoBuilder)) {
        if (userVariableController.isEnoughGold(nextLevelBuilding.goldCost) == false) {
          // The shortfall is passed to the spend-diamond dialog. For example, a cost of 5000 with
          // 3200 gold gives missingGold 1800.
          var missingGold = nextLevelBuilding.goldCost - userVariableController.gold;
          var spendDiamondDialog = new UpgradeBuildingSpendDiamondDialogAdapter(
            sfsBuilding.buildingId,
            missingGold
          );

          SpendDiamondDialog.static_Show(
            spendDiamondDialog,
            OverlayCanvasController.getIns().transform
          );
          // Returning here means no upgrade message is queued while gold is short.
          return;
        }

        var inputMessage = BuildingMessage.Upgrade.InputMessage
          .builder()
          .withBuildingId(sfsBuilding.buildingId)
          .build();

        // The upgrade is queued as "bu". A false result means the queue would not take the
        // message, and the player gets a busy notice.
        var success = SmartFoxConnection.getIns().sendMessageInQueue("bu", inputMessage);

        if (success == false) {
          new NetworkMessageQueueBusyNotificationAdapter().show();
        }
      }
      else {
        // No building builder is free, so the player is offered a boost for the busy one.
        var instantDialog = new BuildingBoostOtherDialog();
        InstantDialog.static_Show(
          instantDialog,
          OverlayCanvasController.getIns().transform
        );
      }
    }
    else if (type == Type.Instant) {
      // Instant finishing is checked against the instantCost cached in the constructor. If
      // diamonds are short, the get-more dialog opens instead.
      if (userVariableController.isEnoughDiamond(instantCost) == false) {
        var currentTransform = OverlayCanvasController.getIns().transform;
        GetMoreDiamondDialog.static_show(currentTransform);

        return;
      }

      // Nothing is sent from here. The confirmation dialog receives the building id and the cost.
      var instantDialog = new BuildingInstantDialogAdapter(sfsBuilding.buildingId, instantCost);
      InstantDialog.static_Show(
        instantDialog,
        OverlayCanvasController.getIns().transform
      );
    }
  }
}
