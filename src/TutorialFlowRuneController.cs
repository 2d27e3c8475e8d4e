/*
 * Guides the player through summoning a first attack rune in three prompts, all driven through the
 * shared TutController. addUnlockableBuildings records building ids, and forceBuildRune starts
 * only once id 102 is among them. Each later step runs only when the stored stage matches the
 * previous one. onCreatedSummonRune ends the flow and clears the recorded ids.
 */
using System.Collections.Generic;
using UnityEngine;

public class TutorialFlowRuneController
{
	/// <summary>
	/// Plain int constants rather than an enum. The stage field starts at 0, which matches none of
	/// them, so steps 2 and 3 do nothing until forceBuildRune has run.
	/// </summary>
	public class TutStage{
		public const int BUILD_ATK_RUNE_1 = 1;
		public const int BUILD_ATK_RUNE_2 = 2;
		public const int BUILD_ATK_RUNE_3 = 3;
	}
	public static TutorialFlowRuneController _ins;
	int stage;
	List<int> _unlockableBuildings;

	TutorialFlowRuneController ()
	{
	}

	public static TutorialFlowRuneController Instance {
		get{ 
			if (_ins == null)
				_ins = new TutorialFlowRuneController ();

			return _ins;
		}
	}
	/// <summary>
	/// Creates the list on first use. onCreatedSummonRune clears the backing field directly, which
	/// is only reached after isUnlockAtkStatue has created it.
	/// </summary>
	List<int> unlockableBuildings {
		get{ 
			if (_unlockableBuildings == null)
				_unlockableBuildings = new List<int> ();
			return _unlockableBuildings;
		}
	}

	public void addUnlockableBuildings(int id){
		// Duplicate ids are ignored, so each id appears at most once.
		if (!unlockableBuildings.Contains (id)) {
			unlockableBuildings.Add (id);
		}
	}

	public bool isUnlockAtkStatue(){
		return unlockableBuildings.Contains (102);
	}

	public void forceBuildRune(GameObject focusObject){
		if (isUnlockAtkStatue ()) {
			// The camera move uses Camera.main, while the prompt itself is set up with the home
			// scene's mid camera.
			TutController.ins ().moveCamToGOTut (Camera.main, focusObject);
			TutController.ins ().init (TutController.f_buildAtkRune_fClickAtkStatue, focusObject, MidCamHomeScene.getIns ().myCam, null, TutController.camDirection.x);
			TutController.ins ().rotateGuideArrow (90);
			TutController.ins ().showGuideArrowByBoxCollider ();
			TutController.ins ().activate ();
			stage = TutStage.BUILD_ATK_RUNE_1;
		}
	}

	public bool forceBuildRune_2(List<GameObject> buttons){
		if (stage == TutStage.BUILD_ATK_RUNE_1) {
			// The buttons list needs at least three entries, because index 2 is used. The arrow is
			// placed to the right of that button by its width.
			TutController.ins ().init (TutController.f_buildAtkRune_fClickMenuSummonRune, buttons [2], null);
			TutController.ins ().rotateGuideArrow (-90f);
			TutController.ins ().showGuideArrowByManual ();
			TutController.ins ().showGuideUI (buttons[2]);
			Rect buttonRect = buttons [2].GetComponent<RectTransform> ().rect;
			TutController.ins ().setGuideArrowPosition (new Vector3 (buttonRect.width, 0, 0));
			TutController.ins ().activate ();
			stage = TutStage.BUILD_ATK_RUNE_2;
			return true;
		}
		return false;
	}

	public bool forceBuildRune_3(GameObject focusObject, GameObject parentOfGuideArrow){
		if (stage == TutStage.BUILD_ATK_RUNE_2) {
			TutController.ins ().init (TutController.f_buildAtkRune_fClickButtonFirstRune, focusObject, null);
			TutController.ins ().rotateGuideArrow (0f);
			TutController.ins ().showGuideArrowByManual ();
			TutController.ins ().showGuideUI (parentOfGuideArrow);
			Rect buttonRect = parentOfGuideArrow.GetComponent<RectTransform> ().rect;
			// The x offset is -(width / 2) + 85, and y is 179.75; a 400-wide parent gives (-115,
			// 179.75, 0).
			TutController.ins ().setGuideArrowPosition (new Vector3 (-(buttonRect.width / 2) + 85, 179.75f));
			TutController.ins ().activate ();
			stage = TutStage.BUILD_ATK_RUNE_3;
			return true;
		}
		return false;
	}

	/// <summary>
	/// Clearing the ids makes isUnlockAtkStatue false until 102 is added again. The stage stays at
	/// BUILD_ATK_RUNE_3, so another call clears again.
	/// </summary>
	public void onCreatedSummonRune(){
		if (stage == TutStage.BUILD_ATK_RUNE_3) {
			_unlockableBuildings.Clear ();
			TutController.ins().deactivate();
			TutController.ins().stopLyrics();
		}
	}
}
