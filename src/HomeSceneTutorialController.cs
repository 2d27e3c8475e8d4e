/*
 * Runs the home-scene tutorial. At Start it picks the new-warrior script, the first Black Fortress
 * script or the nickname dialog, in that priority. Conversation steps chain as in the battle
 * tutorial: Talk completion registers the next step on nextConversationAction, and the
 * next-conversation button raises it. The new-warrior script leads the player to the infantry
 * warship, opens its upgrade dialog, clicks upgrade and waits for the server's building-finish
 * message before joining the Black Fortress script. That script ends by masking and clicking the
 * world map button.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

[DisallowMultipleComponent]
public class HomeSceneTutorialController : MonoBehaviour {
	// [英文之旅]
	private readonly string TAG = "<color=green>HomeSceneTutorialController</color>";

	// [英文之旅]  fields
	// [start]
	[SerializeField] TutorialCharactorController tutorialCharactorController;
	[SerializeField] TutorialMaskController tutorialMaskController;
	[SerializeField] MenuSelectedBuilding menuSelectedBuilding;
	[SerializeField] Button worldMapButton;
	[SerializeField] Camera infantryWarshipCamera;
	[SerializeField] public WarshipHomeBehaviour infantryWarshipHomeBehaviour;
	// [end]

	// [英文之旅]  fields
	// [start]
	public readonly NextConversationAction nextConversationAction = new NextConversationAction();
	/// <summary>
	/// Raised by the next-conversation button; each waiting step adds itself here and removes
	/// itself when it runs.
	/// </summary>
	public class NextConversationAction : UnityEvent { }
	// [end]

	// [方法]
	// [x-code-block-start]
	bool enableNextConversationButton {
		set {
			nextConversationButton.interactable = value;
			nextConversationButton.GetComponent<Image>().enabled = value;
		}
	}
	[SerializeField] Button nextConversationButton;

	SmartFoxConnection smartFoxConnection { get { return SmartFoxConnection.getIns(); } }

	void Start() {
		nextConversationButton.onClick.AddListener(() => {
			nextConversationAction.Invoke();
		});
		enableNextConversationButton = false;
		tutorialCharactorController.hide();
		tutorialMaskController.cleanFollows();

		// Only the first true flag runs: a level-0 warship wins over a pending Black Fortress, and
		// the nickname dialog shows only when neither applies.
		if(smartFoxConnection.isInfantryWarshipLevel0){
			sayHelloNewWarrior();
		}else if(smartFoxConnection.haveFirstBlackFortress){
			sayHelloForFirstBlackFortress();
        } else if (smartFoxConnection.needChangeNickname){
            ChangeNameDialog.show();
        }
	}

	void sayHelloNewWarrior() {
		// The button stays enabled through the whole script and is disabled only in
		// onUserClickOnWorldmapButtonForFirstBlackFortress.
		enableNextConversationButton = true;
		tutorialCharactorController.moveInAndTalk("Welcome Warrior, We sure have been waiting for you!");
		tutorialCharactorController.onAnimComplete.AddListener(onSayHelloNewWarriorCompleted);
	}

	/// <summary>
	/// Ignores MoveIn and idle completions; the next line waits for the player's click rather than
	/// following the talk automatically.
	/// </summary>
	void onSayHelloNewWarriorCompleted(TutorialCharactorController.Anim anim) {
		if (anim == TutorialCharactorController.Anim.Talk) {
			tutorialCharactorController.onAnimComplete.RemoveListener(onSayHelloNewWarriorCompleted);
			nextConversationAction.AddListener(sayHelloWarrior2);
		}
	}

	void sayHelloWarrior2() {
		nextConversationAction.RemoveListener(sayHelloWarrior2);
		tutorialCharactorController.moveInAndTalk("... to build your city and your powerful empire!");
		tutorialCharactorController.onAnimComplete.AddListener(onSayHelloNewWarrior2Completed);
	}

	void onSayHelloNewWarrior2Completed(TutorialCharactorController.Anim anim) {
		if (anim == TutorialCharactorController.Anim.Talk) {
			tutorialCharactorController.onAnimComplete.RemoveListener(onSayHelloNewWarrior2Completed);
			nextConversationAction.AddListener(sayBuildingInfantryWarship);
		}
	}

	void sayBuildingInfantryWarship() {
		nextConversationAction.RemoveListener(sayBuildingInfantryWarship);
		tutorialCharactorController.moveInAndTalk("Let start by building your first warship.");
		tutorialCharactorController.onAnimComplete.AddListener(onSayStartBuildInfantryWarshipCompleted);
	}

	void onSayStartBuildInfantryWarshipCompleted(TutorialCharactorController.Anim anim) {
		if (anim == TutorialCharactorController.Anim.Talk) {
			tutorialCharactorController.onAnimComplete.RemoveListener(onSayStartBuildInfantryWarshipCompleted);
			nextConversationAction.AddListener(moveCameraToInfantryWarship);
		}
	}

	void moveCameraToInfantryWarship() {
		nextConversationAction.RemoveListener(moveCameraToInfantryWarship);

		tutorialCharactorController.hide();
		// The mask follows the building collider through infantryWarshipCamera, and its Update
		// re-projects the collider each frame, so the mask tracks the building during the 3-second
		// camera slide.
		tutorialMaskController.overlayFor(infantryWarshipHomeBehaviour.building.boxCollider2D, infantryWarshipCamera, TutorialMaskController.IndexPosition.Top);
		tutorialMaskController.onOverlayButtonClick.AddListener(onUserClickOnInfantryWarship);

		Hashtable args = new Hashtable();
		args.Add("x", infantryWarshipHomeBehaviour.transform.position.x);
		// No oncomplete is set here, because the mask is already live while the camera moves.
		args.Add("time", 3f);
		iTween.MoveTo(infantryWarshipCamera.gameObject, args);
	}

	void onUserClickOnInfantryWarship() {
		tutorialMaskController.cleanFollows();
		menuSelectedBuilding.hideFloatingMenu();

		// Builds the upgrade dialog for the building with id 601 directly, not through the
		// floating menu hidden just above.
		WarshipUpgradeDialogController upgradeInfantryWarship0DialogController = new InfantryWarshipUpgradeDialogAdapter(HomeSceneController.instance.getById(601));
		BuildingUpgradeDialog dialog = BuildingUpgradeDialog.static_Show(upgradeInfantryWarship0DialogController, OverlayCanvasController.getIns().transform);
		var go_upgradeButton = dialog.go_UpgradeButton.GetComponent<RectTransform>();
		tutorialMaskController.overlayFor(go_upgradeButton, TutorialMaskController.IndexPosition.Top);
		// cleanFollows does not reset attachedParam, so the dialog survives until
		// onUserBuildInfantryWarship casts it back.
		tutorialMaskController.attachedParam = dialog;
		// Moves this object to the end of its parent's children; in Unity UI, later siblings draw
		// over earlier ones.
		transform.SetAsLastSibling();

		tutorialMaskController.onOverlayButtonClick.AddListener(onUserBuildInfantryWarship);
	}

	void onUserBuildInfantryWarship() {
		tutorialMaskController.cleanFollows();
		// Subscribes before clicking upgrade, so the finish message produced by that request
		// reaches this handler; the handler removes itself on the first message.
		smartFoxConnection.sfsBuildingFinishHandler.AddListener(onHandleUpgradeInfantryWarshipFinishMessage);
		var dialog = (BuildingUpgradeDialog)tutorialMaskController.attachedParam;
		dialog.clickOn(dialog.go_UpgradeButton);
	}

	void onHandleUpgradeInfantryWarshipFinishMessage(BuildingMessage.Finish.OutputMessage outputMessage) {
		smartFoxConnection.sfsBuildingFinishHandler.RemoveListener(onHandleUpgradeInfantryWarshipFinishMessage);
		sayInfantryWarshipReadyToUse();
	}

	void sayInfantryWarshipReadyToUse(){
		tutorialCharactorController.moveInAndTalk("Good job! The warship is ready to use.");
		tutorialCharactorController.onAnimComplete.AddListener(onSayInfantryWarshipReadyToUseComplete);
	}

	void onSayInfantryWarshipReadyToUseComplete(TutorialCharactorController.Anim anim) {
		if (anim == TutorialCharactorController.Anim.Talk) {
			tutorialCharactorController.onAnimComplete.RemoveListener(onSayInfantryWarshipReadyToUseComplete);
			// Joins the Black Fortress script at its rescue line, skipping the welcome-back line.
			nextConversationAction.AddListener(sayMoveToWorldMapAttackFirstBlackFortress);
		}
	}
	// [x-code-block-end]

	// [方法]
	// [x-code-block-start]
	void sayHelloForFirstBlackFortress() {
		// Enables the button here too, because this script can start directly from Start.
		enableNextConversationButton = true;
		tutorialCharactorController.moveInAndTalk("Welcome back!\n We have some works to do now.");
		tutorialCharactorController.onAnimComplete.AddListener(onSayHelloForFirstBlackFortressComplete);
	}

	void onSayHelloForFirstBlackFortressComplete(TutorialCharactorController.Anim anim) {
		if (anim == TutorialCharactorController.Anim.Talk) {
			tutorialCharactorController.onAnimComplete.RemoveListener(onSayHelloForFirstBlackFortressComplete);
			nextConversationAction.AddListener(sayMoveToWorldMapAttackFirstBlackFortress);
		}
	}

	void sayMoveToWorldMapAttackFirstBlackFortress() {
		nextConversationAction.RemoveListener(sayMoveToWorldMapAttackFirstBlackFortress);
		tutorialCharactorController.moveInAndTalk("Gunner is arrested in a Black Fortress. Let's go and rescue him!");
		tutorialCharactorController.onAnimComplete.AddListener(onSayMoveToWorldMapAttackFirstBlackFortressComplete);
	}

	void onSayMoveToWorldMapAttackFirstBlackFortressComplete(TutorialCharactorController.Anim anim) {
		if (anim == TutorialCharactorController.Anim.Talk) {
			tutorialCharactorController.onAnimComplete.RemoveListener(onSayMoveToWorldMapAttackFirstBlackFortressComplete);
			nextConversationAction.AddListener(showIndicatorOnWorldMapButton);
		}
	}

	void showIndicatorOnWorldMapButton() {
		nextConversationAction.RemoveListener(showIndicatorOnWorldMapButton);
		tutorialCharactorController.hide();
		tutorialMaskController.overlayFor(worldMapButton.GetComponent<RectTransform>(), TutorialMaskController.IndexPosition.Top);
		tutorialMaskController.onOverlayButtonClick.AddListener(onUserClickOnWorldmapButtonForFirstBlackFortress);
	}

	void onUserClickOnWorldmapButtonForFirstBlackFortress() {
		// Clicks the real world map button first, then tears down the mask and disables the
		// button, ending the home tutorial.
		worldMapButton.onClick.Invoke();
		tutorialMaskController.cleanFollows();
		enableNextConversationButton = false;
	}
	// [x-code-block-end]
}
