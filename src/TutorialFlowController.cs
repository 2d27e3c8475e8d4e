/*
 * Drives the first tutorial as a chain of prompts. Each public step checks game state (warship
 * level, unit counts, which black fortresses and cloud lands exist) or the current stage. When
 * that check passes, the step sets up the shared TutController with a flow id and a focus object,
 * activates it and records the new stage. Home scene, world map and battle code call the step that
 * fits the event they just handled, and a bool result tells them whether a prompt was shown. One
 * lazily created instance keeps the stage in memory; a few steps read it back to require that an
 * earlier step ran, while the rest rely on game state alone.
 */
using System.Collections.Generic;
using UnityEngine;

public class TutorialFlowController
{
	/// <summary>
	/// Members after an explicit value count up from it. REINFORCE_INFANTRY_WARSHIP is 6, so
	/// GO_TO_WORLDMAP is 11 and SAY_OBJECTIVE is 25, which leaves 3–5 and 26–27 unassigned before
	/// CREATE_USER_NICKNAME (28). Inserting a member shifts every later value up to the next
	/// explicit one.
	/// </summary>
	public enum TutStage
	{
		NONE,
		BUILD_INFANTRY_WARSHIP,
		BUILD_INFANTRY_WARSHIP_2,
		REINFORCE_INFANTRY_WARSHIP=6,
		REINFORCE_INFANTRY_WARSHIP_2,
		REINFORCE_INFANTRY_WARSHIP_3,
		REINFORCE_INFANTRY_WARSHIP_4,
		REINFORCE_INFANTRY_WARSHIP_5,
		GO_TO_WORLDMAP,
		ATTACK_FIRST_BLACKFORTRESS,
		ATTACK_FIRST_BLACKFORTRESS_ON_BATTLESHOWED,
		ON_BATTLEUSESPELL,
		ON_BATTLEUSESPELL_2,
		ON_BATTLE_ENDUSESPELL,
		OPEN_CLOUD_12,
		OPEN_CLOUD_12_2,
		ATTACK_SECOND_BLACKFORTRESS,
		ATTACK_SECOND_BLACKFORTRESS_ON_BATTLESHOWED,
		ATTACK_SECOND_BLACKFORTRESS_TOUCH_UNITHEADMENU,
		ATTACK_SECOND_BLACKFORTRESS_TOUCH_STARTBUTTON,
		REINFORCEMENT_WORLDMAP_1,
		REINFORCEMENT_WORLDMAP_2,
		SAY_OBJECTIVE,
        CREATE_USER_NICKNAME=28
    }

    public static string GA_Tutorial = "Tutorial";
    /// <summary>
    /// Public, so other code can read or replace the shared instance directly instead of going
    /// through Instance.
    /// </summary>
    public static TutorialFlowController _ins;

	/// <summary>
	/// Starts at NONE (0) and lives only in memory. Each step overwrites it, and
	/// reinforceInfantryWarship5, the world-map reinforcement steps and onBattleUseSpell_2 refuse
	/// to run unless it holds the stage they expect.
	/// </summary>
	TutorialFlowController.TutStage stage;

	TutorialFlowController ()
	{
	}

    /// <summary>
    /// Creates the instance on first access and returns the same object afterwards, so every caller
    /// sees one shared stage.
    /// </summary>
    public static TutorialFlowController Instance {
		get{ 
			if (_ins == null)
				_ins = new TutorialFlowController ();

			return _ins;
		}
	}

    int getInfantryWarshipLevel ()
	{
		return HomeSceneController.instance.infantryWarship.level;
	}

	bool isBuildInfantryWarship ()
	{
        // True only while building 601 is in the upgrade queue. showIntro uses it so the intro
        // stays hidden once that build has started, even though the level is still 0.
        if (QueueManager.isUpgrading (601))
			return true;
		return false;
	}

	bool haveFirstBlackFortress ()
	{
		return LandManager.haveBlackFortress (110);
	}

	bool isFirstBackFortressDetroyed ()
	{
		return !haveFirstBlackFortress ();
	}

	bool haveSecondBlackFortress ()
	{
		return LandManager.haveBlackFortress (120);
	}

	bool isSecondBlackFortressDestroyed ()
	{
		return !haveSecondBlackFortress ();
	}

	bool isEnoughPikemanUnit ()
	{
		// Requires exactly five pikemen. Four or six both return false, so later steps that depend
		// on this stop matching once the count moves past five.
		return UnitManager.instance.getCurrentTotalUnitByUnitType ((int)UnitManager.UnitType.PIKEMAN) == 5;
	}

	bool isEnoughGuardianUnit ()
	{
        return UnitManager.instance.getCurrentTotalUnitByUnitType((int)UnitManager.UnitType.GUARDIAN) == 5;
	}

	bool isOpenCloud12 ()
	{
        // Cloud land 12 counts as open when the unlock lookup for id 12 returns at least one key.
        // An empty key array means it is still locked.
        return !(LandManager.getUnlockLands (12).GetKeys ().Length == 0);
    }

    /// <summary>
    /// Tries the prompts in a fixed order and stops at the first one that fires, so each home-scene
    /// start shows at most one of them. The intro takes priority, then the world-map prompt, then
    /// the nickname dialog.
    /// </summary>
    public void onHomeSceneStart ()
	{
		if (showIntro ())
            return;

        if (forceTouchOnWorldMapButton ())
            return;

        changeUserNickname();
    }

    public bool showIntro ()
	{
		// Fires only before the warship exists: level 0 or lower and no upgrade of building 601
		// queued. Once either becomes true, the intro never shows again.
		if (getInfantryWarshipLevel () <= 0 && !isBuildInfantryWarship ()) {
			GameObject go = SayingByEventController.conversation (ConversationType.Lyrics_Story_Step3);
			go.SetActive (true);

            new TrackingTutorialStep(TrackingTutorialStep.TutorialStep.Introduce).tracking();

            new UATutorialTracking("Introduce").track();

            new UAStandardTutorialTracking().TutorialStart();
			return true;
		}
		return false;
	}

    #region fist outer tutorial

    public void buildInfantryWarship1()
    {
        // Runs with no state check, so the caller decides when it applies. The arrow targets the
        // warship's building object in world space through Camera.main.
        TutController.ins().init(TutController.f_learnUpgrade_fClickInfantryWarship_toUpgrade, HomeSceneController.instance.infantryWarship.b.gameObject, Camera.main, null, TutController.camDirection.x);
        TutController.ins().rotateGuideArrow(0);
        TutController.ins().activate();

        new TrackingTutorialStep(TrackingTutorialStep.TutorialStep.BuildWarship601).tracking();

        new UATutorialTracking("BuildWarship601").track();

        new UAStandardTutorialTracking().TutorialStep(UAStandardTutorialTracking.TutorialStepEnum.BuildWarship601);

        stage = TutStage.BUILD_INFANTRY_WARSHIP;
    }

    public bool buildInfantryWarship2(BuildingV2 building, GameObject focusObject)
    {
        // Matches only building 601 at level 0. Any other building, or 601 after its first level,
        // returns false and leaves the stage unchanged.
        if (building.id == 601 && building.level == 0)
        {
            TutController.ins().init(TutController.f_learnUpgrade_fClickButtonUpgrade, focusObject, null);
            TutController.ins().activate();
            stage = TutStage.BUILD_INFANTRY_WARSHIP_2;
            return true;
        }
        return false;
    }


    #endregion

    #region reinforcement

    public bool reinforceInfantryWarship1()
    {
        // The reinforcement chain starts only at warship level 1 with zero pikemen while fortress
        // 110 still stands. Once any pikeman exists or the warship levels up, this returns false.
        if (getInfantryWarshipLevel() == 1 && UnitManager.instance.getCurrentTotalUnitByUnitType((int)UnitManager.UnitType.PIKEMAN) == 0 && haveFirstBlackFortress())
        {
            TutController.ins().init(TutController.f_reInforceInWS_fClickInfantryWarship_toShowMenu, HomeSceneController.instance.infantryWarship.b.gameObject, Camera.main, null, TutController.camDirection.x);
            TutController.ins().rotateGuideArrow(0);
            TutController.ins().showGuideArrowByBoxCollider();
            TutController.ins().activate();
            stage = TutStage.REINFORCE_INFANTRY_WARSHIP;
            return true;
        }
        return false;
    }

    public bool reinforceInfantryWarship2(BuildingV2 building, List<GameObject> buttons)
    {
        if (building.id == 601 && building.level == 1
            && UnitManager.instance.getCurrentTotalUnitByUnitType((int)UnitManager.UnitType.PIKEMAN) == 0 && haveFirstBlackFortress())
        {
            // The buttons list needs at least four entries, because index 3 is the one
            // highlighted; a shorter list throws.
            TutController.ins().init(TutController.f_reInforceInWS_fClickMenuReinforce, buttons[3], null);
            TutController.ins().rotateGuideArrow(0f);
            TutController.ins().activate();

            stage = TutStage.REINFORCE_INFANTRY_WARSHIP_2;

            return true;
        }
        return false;
    }

    public bool reinforceInfantryWarship3(GameObject focusObject)
    {
        if (getInfantryWarshipLevel() == 1 && UnitManager.instance.getCurrentTotalUnitByUnitType((int)UnitManager.UnitType.PIKEMAN) == 0 && haveFirstBlackFortress())
        {
            TutController.ins().init(TutController.f_reInforceInWS_fClickReinforceByGold, focusObject, null);
            TutController.ins().activate();
            stage = TutStage.REINFORCE_INFANTRY_WARSHIP_3;
            return true;
        }
        return false;
    }

    public bool reinforceInfantryWarship4(GameObject focusObject)
    {
        // Unlike the two earlier checks, this one does not require zero pikemen, so it can still
        // fire while units are being added.
        if (getInfantryWarshipLevel() == 1 && haveFirstBlackFortress())
        {
            TutController.ins().init(TutController.f_reInforceInWS_fClickBoostReinforce, focusObject, null);
            TutController.ins().activate();
            stage = TutStage.REINFORCE_INFANTRY_WARSHIP_4;
            return true;
        }
        return false;
    }

    public bool reinforceInfantryWarship5()
    {
        // Runs only right after step 3 or 4. Exactly five pikemen must be present and fortress 110
        // must still stand.
        if (stage == TutStage.REINFORCE_INFANTRY_WARSHIP_3 || stage == TutStage.REINFORCE_INFANTRY_WARSHIP_4)
        {
            if (haveFirstBlackFortress() && isEnoughPikemanUnit())
            {
                // The return value is ignored. The stage assignment below wins either way,
                // replacing the GO_TO_WORLDMAP that _forceTouchOnWorldMapButton sets when it does
                // fire.
                forceTouchOnWorldMapButton();
                stage = TutStage.REINFORCE_INFANTRY_WARSHIP_5;
                return true;
            }
        }
        return false;
    }

    #endregion

    #region gotomap





    public bool forceTouchOnWorldMapButton()
    {
        // Three cases are checked in order, and the first match fires. Cases one and two cover a
        // level-1 warship that is ready for fortress 110 (five pikemen) or fortress 120 (five
        // guardians).
        if (getInfantryWarshipLevel() == 1 && haveFirstBlackFortress() && isEnoughPikemanUnit())
        {
            _forceTouchOnWorldMapButton();
            return true;
        }

        if (getInfantryWarshipLevel() == 1 && haveSecondBlackFortress() && isEnoughGuardianUnit())
        {
            _forceTouchOnWorldMapButton();
            return true;
        }

        // Third case: fortress 110 is gone but cloud land 12 is still locked, so the player is
        // sent back to the map to buy it. This case does not check the warship level.
        if (!isOpenCloud12() && !haveFirstBlackFortress())
        {
            _forceTouchOnWorldMapButton();
            return true;
        }
        return false;
    }

    /// <summary>
    /// Shared by every branch above: points at the home scene's world-map button and records
    /// GO_TO_WORLDMAP.
    /// </summary>
    void _forceTouchOnWorldMapButton()
    {
        TutController.ins().init(TutController.f_clickOnWorldMap, HomeSceneController.instance.go_WorldMap, null);
        TutController.ins().activate();
        stage = TutStage.GO_TO_WORLDMAP;
    }

    #endregion

    #region black fortress first
    public bool forceATKFirstBlackFortress(LandV2 land, GameObject focusObject)
    {
        // Only land 110 with type 3 matches. The camera direction is none, unlike the building
        // steps, which use x.
        if (land.id == 110 && land.type == 3)
        {
            TutController.ins().init(TutController.f_fightFirstFortress, focusObject, Camera.main, null, TutController.camDirection.none);
            TutController.ins().rotateGuideArrow(0f);
            TutController.ins().activate();
            stage = TutStage.ATTACK_FIRST_BLACKFORTRESS;
            return true;
        }
        return false;
    }

    #endregion

    #region cloud land


    public void forceOpenCloud12(EnvironmentLand l, GameObject focusObject, GameObject touchableObject)
    {
        if (l.id == 12 && l.regionType == RegionType.canBuy)
        {
            // Proceeds when TutController is marked with fortress 110 or when that fortress no
            // longer exists.
            if (TutController.ins().blackFortressId == 110 || isFirstBackFortressDetroyed())
            {
                // Clearing the marker to -1 means a later call passes only through
                // isFirstBackFortressDetroyed.
                TutController.ins().setBlackFortressId(-1);
                TutController.ins().init(TutController.f_BuyCloud, focusObject, Camera.main, touchableObject, TutController.camDirection.xy);
                TutController.ins().rotateGuideArrow(0);
                TutController.ins().activate();
                stage = TutStage.OPEN_CLOUD_12;
            }
        }
    }

    public void forceOpenCloud12Step2(EnvironmentLand l, GameObject focusObject)
    {
        if (l.id == 12 && l.regionType == RegionType.canBuy)
        {
            // Step 1 has already reset blackFortressId to -1, so this passes through the
            // destroyed-fortress check unless something sets the marker back to 110.
            if (TutController.ins().blackFortressId == 110 || isFirstBackFortressDetroyed())
            {
                TutController.ins().init(TutController.f_BuyCloud_fClickButtonExplore, focusObject, null);
                TutController.ins().rotateGuideArrow(0);
                TutController.ins().activate();
                stage = TutStage.OPEN_CLOUD_12_2;
            }
        }
    }
    #endregion

    #region black fortress 2
    public bool forceATKSecondBlackFortress(LandV2 land, GameObject focusObject)
    {
        if (land.id == 120 && land.type == 3)
        {
            TutController.ins().init(TutController.f_fightSecondFortress, focusObject, Camera.main, null, TutController.camDirection.none);
            TutController.ins().rotateGuideArrow(0);
            TutController.ins().activate();
            stage = TutStage.ATTACK_SECOND_BLACKFORTRESS;
            return true;
        }
        return false;
    }
    #endregion

    #region logger
    void log(string msg)
    {
    }
    #endregion


    #region ReinforceAll

    public void reinforceWorldMapStep1(GameObject focusObject)
    {
        // Starts the world-map reinforcement only when cloud 12 is open, the TutController marker
        // is 120 and there are fewer than five pikemen. Resetting the marker to -1 keeps it from
        // firing again until the marker is set back to 120.
        if (isOpenCloud12() && TutController.ins().blackFortressId == 120 &&  UnitManager.instance.getCurrentTotalUnitByUnitType((int)UnitManager.UnitType.PIKEMAN) < 5)
        {
            TutController.ins().setBlackFortressId(-1);
            TutController.ins().init(TutController.f_clickReinforceAll, focusObject);
            TutController.ins().rotateGuideArrow(0);
            TutController.ins().activate();
            log("reinforceWorldMapStep1:" + stage);
            stage = TutStage.REINFORCEMENT_WORLDMAP_1;

            new UAStandardTutorialTracking().TutorialStep(UAStandardTutorialTracking.TutorialStepEnum.Reinforcement);
        }
    }


    public void reinforceWorldMapStep2(GameObject focusObject)
    {
        // Acts only right after step 1, so calling it out of order does nothing.
        if (stage == TutStage.REINFORCEMENT_WORLDMAP_1)
        {
            
            TutController.ins().init(TutController.f_clickReinforceAll_fClickButtonGold, focusObject);
            TutController.ins().rotateGuideArrow(0);
            TutController.ins().activate();
            log("reinforceWorldMapStep2:" + stage);
            stage = TutStage.REINFORCEMENT_WORLDMAP_2;
        }

    }
   
    public void reinforceWorldMapStep3(GameObject focusObject)
    {
        // Ends the first tutorial: TutController is deactivated and its lyrics are stopped before
        // the objective conversation opens, and tutorial completion is tracked. It requires step 2
        // to have run first.
        if (stage == TutStage.REINFORCEMENT_WORLDMAP_2)
        {
            TutController.ins().deactivate();
            TutController.ins().stopLyrics();

            GameObject go = SayingByEventController.conversation(ConversationType.Lyrics_Story_Objective);
            go.SetActive(true);
            stage = TutStage.SAY_OBJECTIVE;

            new UAStandardTutorialTracking().TutorialComplete();

        }

    }
    #endregion

    #region change user nickname

    public bool changeUserNickname()
    {
        // The nickname must equal "Warrior" exactly, case included, and fortress 120 must be gone.
        // A null nickname makes the Equals call throw.
        if (SmartFoxConnection.nickname.Equals("Warrior") && isSecondBlackFortressDestroyed())
        {
            log("change User Nick name");
            stage = TutStage.CREATE_USER_NICKNAME;
            ChangeNameDialog.show();

            new TrackingTutorialStep(TrackingTutorialStep.TutorialStep.ChangeName).tracking();

            new UATutorialTracking("ChangeName").track();

            return true;
        }
        return false;
    }

    #endregion

    #region battle tuts
   
    /// <summary>
    /// on battle showed
    /// </summary>
    public bool onBattleShowed(int landId, BattleType battleType,List<GameObject> go_units)
    {
        //On Black Fortress Enemies
        if (battleType == BattleType.BlackFortress && landId == 110)
        {
            
            // Finds the start button by a fixed child path under the pre-battle panel. If that
            // path changes, Find returns null and reading gameObject throws.
            GameObject focusObject = PreStartBattleHandler.getIns().button.transform.Find("Panel/StartPanel/StartButton").gameObject;
            TutController.ins().init(TutController.f_fightFirstFortress_fClickStart, focusObject, PreStartBattleHandler.getIns().button.gameObject);
            TutController.ins().activate();
            stage = TutStage.ATTACK_FIRST_BLACKFORTRESS_ON_BATTLESHOWED;
            return true;
        }

        if (battleType == BattleType.BlackFortress && landId == 120)
        {
            // The first unit is the focus, and the whole list is passed along with it. An empty
            // go_units list throws here.
            TutController.ins().init(TutController.f_changeUnit_fClickOnUnit, go_units[0], go_units, Camera.main, null, TutController.camDirection.none);
            TutController.ins().rotateGuideArrow(0f);
            TutController.ins().activate();
            stage = TutStage.ATTACK_SECOND_BLACKFORTRESS_ON_BATTLESHOWED;
            return true;
        }

        return false;
    }

    /// <summary>
    /// on battle use spell
    /// </summary>
    public bool onBattleUseSpell(int landId, BattleType battleType, GameObject focusObject)
    {
        // Handles both tutorial fortresses, 110 and 120, with the same lightning-spell prompt.
        if (battleType == BattleType.BlackFortress && ( landId == 110 || landId == 120))
        {
            TutController.ins().init(TutController.f_clickLightningSpell, focusObject, null);
            TutController.ins().rotateGuideArrow(90f);
            TutController.ins().showGuideArrowByManual();
            TutController.ins().showGuideUI(focusObject);
            Rect buttonRect = focusObject.GetComponent<RectTransform>().rect;
            // The arrow is rotated 90 degrees and shifted left by the button's width, so a
            // 120-wide button gives an offset of (-120, 0, 0). The focus object needs a
            // RectTransform, or GetComponent returns null and this throws.
            TutController.ins().setGuideArrowPosition(new Vector3(-buttonRect.width, 0, 0));
            TutController.ins().activate();
            stage = TutStage.ON_BATTLEUSESPELL;
            return true;
        }
        return false;
    }

    public bool onBattleUseSpell_2(GameObject go_unit)
    {
        // Accepts its own stage as well, so it can re-point at a different unit while the spell
        // step is still active.
        if (stage == TutStage.ON_BATTLEUSESPELL || stage == TutStage.ON_BATTLEUSESPELL_2)
        {
            TutController.ins().init(TutController.f_clickLightningSpell_fClickOnUnit, go_unit, Camera.main, null, TutController.camDirection.x);
            TutController.ins().rotateGuideArrow(0f);
            TutController.ins().activate();
            stage = TutStage.ON_BATTLEUSESPELL_2;
            return true;
        }
        return false;
    }

    /// <summary>
    /// on battle end use spell
    /// </summary>
    public bool onBattleEndUseSpell(int landId, BattleType battleType, GameObject focusObject)
    {
        if (battleType == BattleType.BlackFortress && (landId == 110 || landId == 120))
        {
            TutController.ins().init(TutController.f_clickButtonFight, focusObject, null);
            TutController.ins().rotateGuideArrow(0f);
            TutController.ins().activate();
            stage = TutStage.ON_BATTLE_ENDUSESPELL;
            return true;
        }
        return false;
    }


    /// <summary>
    /// on troop changed
    /// </summary>
    public void onTroopChanged(GameObject focusObject)
    {
        
        // Runs with no land or stage check. The arrow is rotated -90 degrees, the opposite of the
        // spell button prompt.
        TutController.ins().init(TutController.f_changeUnit_fChangeUnit, focusObject, Camera.main,null, TutController.camDirection.none);
        TutController.ins().rotateGuideArrow(-90);
        TutController.ins().activate();
        stage = TutStage.ATTACK_SECOND_BLACKFORTRESS_TOUCH_UNITHEADMENU;
    }

    /// <summary>
    /// on battle troop changed
    /// </summary>
    public void onBattleTroopChanged(int landId, BattleType battleType)
    {
        
        // Only fortress 120 uses the troop-change flow, so only that fight redirects to the start
        // button after a change.
        if (battleType == BattleType.BlackFortress && landId == 120)
        {
            GameObject focusObject = PreStartBattleHandler.getIns().button.transform.Find("Panel/StartPanel/StartButton").gameObject;
            TutController.ins().init(TutController.f_changeUnit_fClickStart, focusObject, PreStartBattleHandler.getIns().button.gameObject);
            TutController.ins().activate();
            stage = TutStage.ATTACK_SECOND_BLACKFORTRESS_TOUCH_STARTBUTTON;
        }
    }

    /// <summary>
    /// on battle end dialog
    /// </summary>
    public void onBattleEndDialogShowed(int landId, BattleType battleType)
    {
        // Hides the guide when the end dialog opens for either tutorial fortress. The stage is
        // left as it was.
        if (battleType == BattleType.BlackFortress && (landId == 110 || landId == 120))
        {

            TutController.ins().deactivate();
        }
    }

    #endregion
}
