/*
 * Drives the scripted battle tutorial for the Black Fortress battle on land 110. Each step either
 * shows a character line or masks one target, then waits for an event before chaining the next
 * step. When a Talk animation completes, the next step is hooked onto nextConversationAction,
 * which the next-conversation button fires. Mask clicks replay the real click on the unit or
 * button underneath. Each step unsubscribes itself first, so one event advances exactly one step.
 * The flow has two phases, started by onBattleReady and onBattleSpellStageReady, and
 * skirmisherList carries state between the spell steps.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;


[DisallowMultipleComponent]
public class BattleSceneTutorialController : MonoBehaviour {

	// [英文之旅]
	// [start]
	private readonly string TAG = "<color=green>BattleSceneTutorialController</color>";
	// [end]

	// [英文之旅]  fields
	// [start]
	[SerializeField] TutorialCharactorController tutorialCharactorController;
	[SerializeField] TutorialMaskController tutorialMaskController;
	[SerializeField] Camera tutorialCamera;
	[SerializeField] UnitMenuController unitMenuController;
	[SerializeField] Button startSpellStageButton;
	[SerializeField] Button lightingSpellButton;
	[SerializeField] Button startBattleButton;
	// [end]

	// [英文之旅]  fields
	// [start]
	public readonly NextConversationAction nextConversationAction = new NextConversationAction();
	/// <summary>
	/// Parameterless event raised by the next-conversation button; each waiting step adds itself
	/// here and removes itself when it runs.
	/// </summary>
	public class NextConversationAction : UnityEvent { }
	// [end]

	// [方法]
	// [x-code-block-start]
	BattleTurnController battleTurnController { get { return BattleTurnController.getIns(); } }

	/// <summary>
	/// The first unit on the left side is the troop the player is led to select; this assumes
	/// leftUnits is not empty.
	/// </summary>
	UnitV2 firstUnit { get { return battleTurnController.leftUnits[0]; } }

	/// <summary>
	/// Setter only: false both blocks clicks and hides the button's Image, so the button is never
	/// visible but dead.
	/// </summary>
	bool enableNextConversationButton {
		set {
			nextConversationButton.interactable = value;
			nextConversationButton.GetComponent<Image>().enabled = value;
		}
	}
	[SerializeField] Button nextConversationButton;

	SmartFoxConnection smartFoxConnection { get { return SmartFoxConnection.getIns(); } }

	/// <summary>
	/// Wires the button to raise nextConversationAction, and keeps the button, character and mask
	/// hidden until a phase begins.
	/// </summary>
	void Start() {
		nextConversationButton.onClick.AddListener(() => {
			nextConversationAction.Invoke();
		});
		enableNextConversationButton = false;
		tutorialCharactorController.hide();
		tutorialMaskController.cleanFollows();
	}

	/// <summary>
	/// True only when the land id is 110 and the battle type is BlackFortress; both tutorial phases
	/// are gated on it.
	/// </summary>
	public bool isBlackFortress110{
		get{
			return battleTurnController.battleDataAdapter.landId == 110 && battleTurnController.battleDataAdapter.battleType == BattleType.BlackFortress;
		}
	}

	public void onBattleReady() {
		if(isBlackFortress110) {
			delayForStart();
		}
	}

	void delayForStart() {
		enableNextConversationButton = true;
		// Invoke calls the method by name after 1 second, so renaming sayIntroduceBattle breaks
		// this step.
		Invoke("sayIntroduceBattle", 1);
	}

	void sayIntroduceBattle() {
		tutorialCharactorController.moveInAndTalk("Here is the battle. \nNow, Select right troop to win the battle.");
		tutorialCharactorController.onAnimComplete.AddListener(onSayIntroduceBattleComplete);
	}

	/// <summary>
	/// onAnimComplete fires for every Anim value; only Talk completion ends this line, so MoveIn
	/// and idle events leave the listener attached.
	/// </summary>
	void onSayIntroduceBattleComplete(TutorialCharactorController.Anim anim) {
		if (anim == TutorialCharactorController.Anim.Talk) {
			tutorialCharactorController.onAnimComplete.RemoveListener(onSayIntroduceBattleComplete);
			nextConversationAction.AddListener(moveCameraToRightTroop);
		}
	}

	void moveCameraToRightTroop() {
		nextConversationAction.RemoveListener(moveCameraToRightTroop);
		tutorialCharactorController.hide();

		// iTween slides the camera's x to the unit over 1 second with linear easing, then calls
		// chooseRightTroop by name on this GameObject.
		Hashtable args = new Hashtable();
		args.Add("x", firstUnit.myTransform.position.x);
		args.Add("time", 1f);
		args.Add("easetype", iTween.EaseType.linear);
		args.Add("oncompletetarget", this.gameObject);
		args.Add("oncomplete", "chooseRightTroop");
		iTween.MoveTo(tutorialCamera.gameObject, args);
	}

	void chooseRightTroop() {
		// overlayFor clears all earlier mask listeners, so the click listener must be added after
		// it.
		tutorialMaskController.overlayFor(firstUnit.boxCollider2D, tutorialCamera, TutorialMaskController.IndexPosition.Top);
		tutorialMaskController.onOverlayButtonClick.AddListener(onUserClickOnUnit);
	}

	void onUserClickOnUnit() {
		tutorialMaskController.onOverlayButtonClick.RemoveListener(onUserClickOnUnit);
		// Replays the normal unit click with null event data, so the game's own selection logic
		// runs.
		firstUnit.GetComponent<ClickOnUnitHandler>().OnPointerClick(null);

		var unitMenuButton = unitMenuController.getUnitMenuButtonByUnitId(1201);
		tutorialMaskController.overlayFor(unitMenuButton.GetComponent<RectTransform>(), TutorialMaskController.IndexPosition.Left);
		tutorialMaskController.onOverlayButtonClick.AddListener(onUserClickOnUnitHead);
	}

	void onUserClickOnUnitHead() {
		tutorialMaskController.onOverlayButtonClick.RemoveListener(onUserClickOnUnitHead);
		var unitMenuButton = unitMenuController.getUnitMenuButtonByUnitId(1201);
		// Replays the head button's click for unit id 1201 before the mask moves on to the
		// spell-stage button.
		unitMenuButton.onClick.Invoke(1201);
		tutorialMaskController.overlayFor(startSpellStageButton.GetComponent<RectTransform>(), TutorialMaskController.IndexPosition.Top);
		tutorialMaskController.onOverlayButtonClick.AddListener(onUserClickOnStartSpellStageButton);
	}

	void onUserClickOnStartSpellStageButton() {
		// cleanFollows hides the mask and drops all of its listeners, this one included, before
		// the real button is clicked.
		tutorialMaskController.cleanFollows();
		startSpellStageButton.onClick.Invoke();
	}

	public void onBattleSpellStageReady() {
		if(isBlackFortress110) {
			// Waits 1.5 seconds, again by method name, before the spell lesson starts.
			Invoke("sayIntroduceSpell", 1.5f);
		}
	}

	void sayIntroduceSpell() {
		tutorialCharactorController.moveInAndTalk("Remember use spell to reduce enemy power!");
		tutorialCharactorController.onAnimComplete.AddListener(onSayIntroduceSpellComplete);
	}

	void onSayIntroduceSpellComplete(TutorialCharactorController.Anim anim) {
		if (anim == TutorialCharactorController.Anim.Talk) {
			tutorialCharactorController.onAnimComplete.RemoveListener(onSayIntroduceSpellComplete);
			nextConversationAction.AddListener(letUserSelectLightingSpell);
		}
	}

	void letUserSelectLightingSpell(){
		nextConversationAction.RemoveListener(letUserSelectLightingSpell);
		tutorialCharactorController.hide();
		tutorialMaskController.overlayFor(lightingSpellButton.GetComponent<RectTransform>(), TutorialMaskController.IndexPosition.Right);
		tutorialMaskController.onOverlayButtonClick.AddListener(onUserSelectLightingSpell);
	}

	void onUserSelectLightingSpell(){
		tutorialMaskController.cleanFollows();
		lightingSpellButton.onClick.Invoke();

		// Built after the spell button fires. Later steps index entries 0, 1 and 2, so the
		// opponent must have at least three Skirmisher units, taken in list order.
		skirmisherList = battleTurnController.getOponentUnits().FindAll(u => u.armyType == ArmyType.Skirmisher);
		moveCameraToFirstSkirmisher();
	}

	void moveCameraToFirstSkirmisher(){
		Hashtable args = new Hashtable();
		args.Add("x", skirmisherList[0].myTransform.position.x);
		args.Add("time", 1f);
		args.Add("easetype", iTween.EaseType.linear);
		args.Add("oncompletetarget", this.gameObject);
		args.Add("oncomplete", "onMoveCameraToFirstSkirmisherComplete");
		iTween.MoveTo(tutorialCamera.gameObject, args);
	}

	/// <summary>
	/// Reached by name through iTween's oncomplete once the camera has finished moving.
	/// </summary>
	void onMoveCameraToFirstSkirmisherComplete(){
		tutorialMaskController.overlayFor(skirmisherList[0].boxCollider2D, tutorialCamera, TutorialMaskController.IndexPosition.Top);
		tutorialMaskController.onOverlayButtonClick.AddListener(onUserDestroyFirstSkirmisher);
	}

	void onUserDestroyFirstSkirmisher(){
		tutorialMaskController.onOverlayButtonClick.RemoveListener(onUserDestroyFirstSkirmisher);
		// Each skirmisher step replays the unit click, then masks the next skirmisher; the third
		// step moves on to the start-battle button.
		skirmisherList[0].GetComponent<ClickOnUnitHandler>().OnPointerClick(null);

		tutorialMaskController.overlayFor(skirmisherList[1].boxCollider2D, tutorialCamera, TutorialMaskController.IndexPosition.Top);
		tutorialMaskController.onOverlayButtonClick.AddListener(onUserDestroySkirmisher2);
	}

	void onUserDestroySkirmisher2(){
		tutorialMaskController.onOverlayButtonClick.RemoveListener(onUserDestroySkirmisher2);
		skirmisherList[1].GetComponent<ClickOnUnitHandler>().OnPointerClick(null);

		tutorialMaskController.overlayFor(skirmisherList[2].boxCollider2D, tutorialCamera, TutorialMaskController.IndexPosition.Top);
		tutorialMaskController.onOverlayButtonClick.AddListener(onUserDestroySkirmisher3);
	}

	void onUserDestroySkirmisher3(){
		tutorialMaskController.onOverlayButtonClick.RemoveListener(onUserDestroySkirmisher3);
		skirmisherList[2].GetComponent<ClickOnUnitHandler>().OnPointerClick(null);

		tutorialMaskController.overlayFor(startBattleButton.GetComponent<RectTransform>(), TutorialMaskController.IndexPosition.Top);
		tutorialMaskController.onOverlayButtonClick.AddListener(onUserClickStartBattle);
	}

	void onUserClickStartBattle() {
		tutorialMaskController.cleanFollows();
		tutorialCharactorController.hide();
		startBattleButton.onClick.Invoke();
		// Disabling the button comes last and ends the tutorial; no further steps are queued.
		enableNextConversationButton = false;
	}

	List<UnitV2> skirmisherList;
	// [x-code-block-end]
}
