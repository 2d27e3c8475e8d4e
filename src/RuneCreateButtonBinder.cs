/*
 * Drives the button that creates the selected rune. On click, it checks gems, rune capacity, the
 * rune builder and whether the rune's building is upgrading. The first check that fails shows a
 * notice or a boost dialog and stops. If all checks pass, a create message is queued.
 */
using Sfs2X.Entities.Data;
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(Button))]
[DisallowMultipleComponent]
public class RuneCreateButtonBinder : MonoBehaviour {
  [SerializeField] GameObject willDestroyGameObject;

  public MRune mRune { get; set; }

  /// <summary>
  /// Attack runes map to building 102 and every other class maps to 101. Both the capacity check
  /// and the upgrade check use this id.
  /// </summary>
  public int buildingId {
    get {
      if (mRune.runeClassEnum == RuneClass.Attack) {
        return 102;
      }
      else {
        return 101;
      }
    }
  }

  public bool enoughCapacity {
    get {
      var sfsBuilding = SmartFoxConnection.getIns().userBuildings[buildingId];
      // Capacity comes from the COLOSSUS master data at that building's level and is compared with
      // the owned runes of the same class. For example, a capacity of 5 with 5 runes gives false.
      var mBuilding = MasterDataController.instance.buildingDatas[BuildingType.COLOSSUS][sfsBuilding.buildingLevel];
      var runes = SFSRune.Utils.filterRunes(
        SmartFoxConnection.getIns().userRunes,
        mRune.runeClassEnum
      );
      return mBuilding.capacity > runes.Count;
    }
  }

  void Start() {
    GetComponent<Button>().onClick.AddListener(delegate {
      var sfsUserVariable = SmartFoxConnection.getIns().userVariableController;
      if (sfsUserVariable.isNotEnoughGem(mRune.gemType, mRune.gemCost)) {
        new NotEnoughGemsNotifycationAdapter().show();
        return;
      }
      else if (enoughCapacity == false) {
        new NotEnoughCapacityNotifycationAdapter().show();
        return;
      }
      else if (SmartFoxConnection.getIns().userBuilder.isRuneBuilderBusy) {
        var adapter = new RuneBoostOtherDialogAdapter();
        InstantDialog.static_Show(
          adapter,
          OverlayCanvasController.getIns().transform
        );

        destroyMe();
        return;
      }
      else if (SmartFoxConnection.getIns().userBuilder.isUpgradeBuilding(buildingId)) {
        var instantDialog = new BuildingBoostOtherDialog(buildingId);
        InstantDialog.static_Show(
          instantDialog,
          OverlayCanvasController.getIns().transform
        );

        destroyMe();
        return;
      }
      else {
        var inputMessage = RuneMessage.Create.InputMessage
        .builder()
        .withRuneGem(mRune.gemType)
        .withRuneType(mRune.runeType)
        .withRuneClass(mRune.runeClass)
        .build();

        var success = SmartFoxConnection.getIns().sendMessageInQueue(
          "runeCreate",
          inputMessage
        );

        // The dialog is destroyed only when the message is queued. If the queue is busy, it stays
        // open so the player can try again.
        if (success == false) {
          new NetworkMessageQueueBusyNotificationAdapter().show();
        }
        else {
          destroyMe();
        }
      }
    });
  }

  void destroyMe() {
    // willDestroyGameObject is optional; when it is not assigned, nothing is destroyed.
    if (willDestroyGameObject != null) {
      Destroy(willDestroyGameObject);
    }
  }
}
