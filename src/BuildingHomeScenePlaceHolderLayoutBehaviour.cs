/*
 * Chains two rows of building slots outward from their first entries. The chain is redone at start
 * and whenever the server reports a building instant, finish or boost. Listeners are attached in
 * Start and removed in OnDestroy only while connected, so both checks must see the same connection
 * state for the handlers to come off.
 */
using UnityEngine;
using UnityEngine.Events;

[DisallowMultipleComponent]
public class BuildingHomeScenePlaceHolderLayoutBehaviour : MonoBehaviour {
	[SerializeField] BuildingHomeScenePlaceHolderBehaviour[] leftHolders;
	[SerializeField] BuildingHomeScenePlaceHolderBehaviour[] rightHolders;


	SmartFoxConnection smartFoxConnection { get { return SmartFoxConnection.getIns (); } }
	void Start () {
		if (SmartFoxConnection.isConnected) {
			smartFoxConnection.sfsBuildingInstantHandler.AddListener (handleBuildingInstantMessage);
			smartFoxConnection.sfsBuildingFinishHandler.AddListener (handleBuildingFinishMessage);

			smartFoxConnection.sfsBuildingBoostHandler.AddListener (handleBuildingBoostMessage);
			smartFoxConnection.sfsBuildingCancelHandler.AddListener (handleBuildingCancelMessage);
		}

		layout ();
	}

	void OnDestroy() {
		if (SmartFoxConnection.isConnected) {
			smartFoxConnection.sfsBuildingInstantHandler.RemoveListener (handleBuildingInstantMessage);
			smartFoxConnection.sfsBuildingFinishHandler.RemoveListener (handleBuildingFinishMessage);

			smartFoxConnection.sfsBuildingBoostHandler.RemoveListener (handleBuildingBoostMessage);
			smartFoxConnection.sfsBuildingCancelHandler.RemoveListener (handleBuildingCancelMessage);
		}
	}

	void layout () {
		layoutLeft ();
		layoutRight ();
	}

	/// <summary>
	/// Entry 0 stays where the scene put it. Each later slot's right edge is set to the previous
	/// slot's left edge, so the row grows toward smaller x; order matters because each step reads
	/// the position just written.
	/// </summary>
	void layoutLeft() {
		for (int i = 1; i < leftHolders.Length; i++) {
			leftHolders[i].setRight (leftHolders [i - 1].leftX);
		}
	}

	/// <summary>
	/// Mirror of the left row: each slot's left edge meets the previous slot's right edge, so the
	/// row grows toward larger x.
	/// </summary>
	void layoutRight() {
		for (int i = 1; i < rightHolders.Length; i++) {
			rightHolders[i].setLeft (rightHolders [i - 1].rightX);
		}
	}


	/// <summary>
	/// A building change can change a slot's half width, so the whole chain is recomputed.
	/// </summary>
	private void handleBuildingInstantMessage(BuildingMessage.Instant.OutputMessage outputMessage) {
		layout ();
	}

	private void handleBuildingFinishMessage(BuildingMessage.Finish.OutputMessage outputMessage) {
		layout ();
	}

	private void handleBuildingBoostMessage(BuildingMessage.Boost.OutputMessage outputMessage) {
		layout ();
	}

	private void handleBuildingCancelMessage(BuildingMessage.Cancel.OutputMessage outputMessage) {

	}
}
