using Sfs2X.Entities.Data;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Attack colossus (statue 102) view: a rune forms above it while one is summoned, and it shows how
/// many runes of its class are free. The defence statue (DefStatue) only swaps class and dialogs.
/// </summary>
public class Statue : Building {
	public Transform BalloonSummonableRune;
	public Transform summoningRune;
	public Transform lockLayer;
	public TextMeshPro textRuneCount;

	protected virtual RuneClass runeClass { get { return RuneClass.Attack; } }

	protected virtual BaseUpgradeDialogAdapter upgradeDialogAdapter () {
		return new ColossusUpgradeDialogAdapter (buildingV2);
	}

	protected virtual BaseMenuAdapter menuAdapter () {
		return new ColossusMenuAdapter (buildingV2);
	}

	public void showBalloonSummonableRune (bool enable) {
		if (level > 0) {
			BalloonSummonableRune.gameObject.SetActive (enable);
		}
	}

	public void createSummonRune () {
		summoningRune.gameObject.SetActive (true);
	}

	public void doSummonRuneCompleteEffect (int gemType, int runeType) {
		summoningRune.gameObject.SetActive (false);
		playAnim ("Summoned");
		showRuneCount ();
	}

	public void cancelSummonRune (int runeType) {
		summoningRune.gameObject.SetActive (false);
	}

	public void serverUseRune () {
		showRuneCount ();
	}

	public void serverRemoveRune () {
		showRuneCount ();
	}

	public void serverReuseRune (ISFSObject runeReuse, string runeId) {
		showRuneCount ();
	}

	void showRuneCount () {
		textRuneCount.text = RuneManager.getAvailRunes (runeClass).ToString ();
	}

	/// <summary> The lock overlay of the unbuilt statue goes once it is built. </summary>
	public void destroyLockLayer () {
		Destroy (lockLayer.gameObject);
	}

	public override void OnPointerClick (PointerEventData eventData) {
		base.OnPointerClick (eventData);
		if (buildingV2.level <= 0 && buildingV2.buildingState == BuildingState.NORMAL) {
			if (controller.isSendingCommand2Server ()) {
				new BuildingSlowMessageTracking ().tracking ();
			} else {
				BuildingUpgradeDialog.static_Show (upgradeDialogAdapter (), OverlayCanvasController.getIns ().transform);
			}
		} else {
			controller.selectedGameObject = this;
			SelectedBuildingName.getIns ().show (this.gameObject, this.buildingV2);
			BaseMenuAdapter adapter = buildingV2.buildingState == BuildingState.SummoningRune ? new RuneSummoningMenuAdapter (buildingV2) : menuAdapter ();
			MenuSelectedBuilding.static_show (buildingV2.myTransform, adapter, false);
		}
	}
}
