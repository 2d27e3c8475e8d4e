/*
 * Drives the battle HUD overlay: the round or tactics banner, and per-side counters for the damage
 * taken and units lost in the current turn. changeRound or useSpell shows the banner. After 1 s,
 * turnOffRoundText hides it and starts checkTurn, which runs every 0.1 s. At each turn change
 * checkTurn records each side's HP, barrier and alive-unit totals as a baseline. On later ticks it
 * compares the live totals with those baselines and plays the counter animations when they move.
 * When the battle step leaves InGame or UseSpell the object hides itself, and OnDisable then
 * cancels the polling and clears every baseline.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class BattleInfoEffectUI : MonoBehaviour {
	//Show Dam
	[Header("Left")]
	public GameObject damLeft;
	private Animator damLeftAnimator;
	public Text damLeftText;
	//Show Kill
	public GameObject killLeft;
	private Image killLeftOne;
	private Image killLeftTwo;

	[Header("Right")]
	public GameObject damRight;
	private Animator damRightAnimator;
	public Text damRightText;
	//Show Kill
	public GameObject killRight;
	private Image killRightOne;
	private Image killRightTwo;

	//Round Text
	[Header("Round Text")]
	public Text RoundText;
	[Header("InfantryCountDown")]
	public CountDownInfantry infantryCountDown;
	public List<Sprite> killNumber;
	/// <summary>
	/// The currentAlive, currentHp and currentMp fields are baselines recorded at the start of the
	/// turn. unitLost, hpLost, mpLost and TotalLost hold the last values shown, so a counter
	/// replays only when its value changes.
	/// </summary>
	private int currentAliveLeft;
	private int currentAliveRight;
	private int unitLostLeft;
	private int unitLostRight;

	private int currentMpLeft;
	private int currentMpRight;
	private int currentHpLeft;
	private int currentHpRight;

	private int hpLeftLost;
	private int hpRightLost;

	private int mpLeftLost;
	private int mpRightLost;

	private int TotalLeftLost;
	private int TotalRightLost;

	private int countTurn;
	/// <summary>
	/// Together with countTurn, this records which turn the baselines belong to; checkTurn rebuilds
	/// them when either field differs from the controller's value.
	/// </summary>
	private ArmyType armyType = ArmyType.Cavalry;

	private BattleTurnController controller	 {
			get {
				return BattleTurnController.getIns ();
			}
		
	}

	/// <summary>
	/// killLeft and killRight must each have Image components on child 0 and child 1, holding the
	/// two digits in that order.
	/// </summary>
	void Start() {
		damLeftAnimator = damLeft.GetComponent<Animator>();

		killLeftOne = killLeft.transform.GetChild(0).GetComponent<Image>();
        killLeftTwo = killLeft.transform.GetChild(1).GetComponent<Image>();

		damRightAnimator = damRight.GetComponent<Animator>();

		killRightOne = killRight.transform.GetChild(0).GetComponent<Image>();
		killRightTwo = killRight.transform.GetChild(1).GetComponent<Image>();

		RoundText.gameObject.SetActive(false);
	}

	public void changeRound() {
		gameObject.SetActive(true);
		// battleRoundCount is shown plus one, so a count of 0 displays "Round 1".
		RoundText.text = "Round " + (controller.battleRoundCount + 1);
		RoundText.gameObject.SetActive(true);
		RoundText.GetComponent<Animator>().Play("changeRound");
		Invoke("turnOffRoundText", 1);
	}

	public void useSpell() {
		gameObject.SetActive(true);
		RoundText.text = "Tactics Phase";
		RoundText.gameObject.SetActive(true);
		RoundText.GetComponent<Animator>().Play("changeRound");
		armyType = ArmyType.Cavalry;
		Invoke("turnOffRoundText", 1);
		controller.BgDragCam.enabled = true;
	}

	private void turnOffRoundText() {
		RoundText.gameObject.SetActive(false);
		CancelInvoke();
		// CancelInvoke runs first and drops any pending invoke; the polling then starts 1 s later
		// and repeats every 0.1 s until it is cancelled again.
		InvokeRepeating("checkTurn", 1f, 0.1f);
	}

	/// <summary>
	/// Only the InGame and UseSpell steps keep the overlay visible; every other step returns false.
	/// </summary>
	private bool checkBattleStep()
	{
		if (controller.battleStep == BattleStep.InGame || controller.battleStep == BattleStep.UseSpell)
		{
			return true;

		}
		else if (controller.battleStep == BattleStep.End || controller.battleStep == BattleStep.Retreat)
		{
			return false;
		}
		return false;
	}
		

	private void checkTurn() {
		bool resultWin = checkBattleStep();
		// Deactivating here calls OnDisable, which cancels this repeating invoke. Polling then
		// stays stopped until changeRound or useSpell starts it again.
		if (gameObject != null)
			gameObject.SetActive(resultWin);
		if (resultWin) {
			if (controller.currentTurn.armyType != armyType || countTurn != controller.battleTurnCount) {
				changeTurn();
			} else {
				updateDamEffect();
				updateKillEffect();
			}
		} else {
			infantryCountDown.stopCountDown();
		}

	}

	/// <summary>
	/// Redraws a side only when its HP loss plus barrier loss differs from the shown total and at
	/// least one part is positive. If the total is unchanged, the panel's scale returns to one.
	/// </summary>
	private void updateDamEffect() {
		/*** Dam Left ***/
		if (TotalLeftLost != getHpLostBySide(UnitSide.Left) + getMpLostBySide(UnitSide.Left)) {
			if (getHpLostBySide(UnitSide.Left) > 0 || getMpLostBySide(UnitSide.Left) > 0) {
				hpLeftLost = getHpLostBySide(UnitSide.Left);
				mpLeftLost = getMpLostBySide(UnitSide.Left);

				TotalLeftLost = hpLeftLost + mpLeftLost;
				changeDam(TotalLeftLost, UnitSide.Left);
			}
		} else {
			damLeft.transform.localScale = Vector3.one;
		}

		/*** Dam Right ***/
		if (TotalRightLost != getHpLostBySide(UnitSide.Right) + getMpLostBySide(UnitSide.Right)) {
			if (getHpLostBySide(UnitSide.Right) > 0 || getMpLostBySide(UnitSide.Right) > 0) {
				hpRightLost = getHpLostBySide(UnitSide.Right);
				mpRightLost = getMpLostBySide(UnitSide.Right);
				TotalRightLost = hpRightLost + mpRightLost;
				changeDam(TotalRightLost, UnitSide.Right);
			}
		} else {
			damRight.transform.localScale = Vector3.one;
		}
	}

	private void updateKillEffect() {
		if (unitLostLeft != getUniLostBySide(UnitSide.Left)) {
			unitLostLeft = getUniLostBySide(UnitSide.Left);
			changeKill(unitLostLeft, UnitSide.Left);
		} else {
			killLeftOne.transform.localScale = Vector3.one;
			killLeftTwo.transform.localScale = Vector3.one;
		}

		if (unitLostRight != getUniLostBySide(UnitSide.Right)) {
			unitLostRight = getUniLostBySide(UnitSide.Right);
			changeKill(unitLostRight, UnitSide.Right);
		} else {
			killRightOne.transform.localScale = Vector3.one;
			killRightTwo.transform.localScale = Vector3.one;
		}
	}

	/// <summary>
	/// Sums the ceiling of each alive unit's HP and subtracts that sum from the baseline. Units
	/// that died drop out of the list, so their remaining HP counts as lost. For example, a
	/// baseline of 120 with units now at 50.2 and 30 gives 120 − (51 + 30) = 39.
	/// </summary>
	private int getHpLostBySide(UnitSide side) {
		List<UnitV2> result = controller.getAliveUnitBySide(side, true);
		int lostHp = 0;
		foreach (UnitV2 unit in result) {
			lostHp += Mathf.CeilToInt(unit.getHP());
		}
		if (side.Equals(UnitSide.Left)) {
			return currentHpLeft - lostHp;
		} else {
			return currentHpRight - lostHp;
		}
	}

	private int getHpBySide(UnitSide side) {
		List<UnitV2> result = controller.getAliveUnitBySide(side, true);
		int lostHp = 0;
		foreach (UnitV2 unit in result) {
			lostHp += Mathf.CeilToInt(unit.getHP());
		}
		return lostHp;
	}

	private int getMpLostBySide(UnitSide side) {
		List<UnitV2> result = controller.getAliveUnitBySide(side, true);
		int lostMp = 0;
		foreach (UnitV2 unit in result) {
			lostMp += Mathf.CeilToInt(unit.getMagicalDamBarrier());
		}
		if (side.Equals(UnitSide.Left)) {
			return currentMpLeft - lostMp;
		} else {
			return currentMpRight - lostMp;
		}
	}

	private int getMpBySide(UnitSide side) {
		List<UnitV2> result = controller.getAliveUnitBySide(side, true);
		int lostMp = 0;
		foreach (UnitV2 unit in result) {
			lostMp += Mathf.CeilToInt(unit.getMagicalDamBarrier());
		}
		return lostMp;
	}

	private int getUnitAliveBySide(UnitSide side) {
		List<UnitV2> result = controller.getAliveUnitBySide(side, true);
		return result.Count;
	}

	/// <summary>
	/// The number of units lost is the baseline alive count minus the current alive count; units
	/// that join mid-turn lower the result.
	/// </summary>
	private int getUniLostBySide(UnitSide side) {
		List<UnitV2> result = controller.getAliveUnitBySide(side, true);

		if (side.Equals(UnitSide.Left)) {
			return currentAliveLeft - result.Count;
		} else {
			return currentAliveRight - result.Count;
		}
	}

	private void changeDam(int i, UnitSide side) {
		if (i > 0) {
			if (side == UnitSide.Left) {
				damLeftText.text = i.ToString();
				damLeft.SetActive(true);
				damLeftAnimator.Play("changeDam");
			} else {
				damRightText.text = i.ToString();
				damRight.SetActive(true);
				damRightAnimator.Play("changeDam");
			}
		}
	}

	/// <summary>
	/// Builds two digit sprites from killNumber by index. For example, 7 gives killNumber[0] and
	/// killNumber[7], and 23 gives killNumber[2] and killNumber[3]. Two digits cover 0 to 99.
	/// </summary>
	private void changeKill(int i, UnitSide side) {
		Sprite one = null;
		Sprite two = null;
		if (i < 0) {
			return;
		} else if (i < 10) {
			one = killNumber[0];
			two = killNumber[i];
		} else {
			one = killNumber[i / 10];
			two = killNumber[i % 10];
		}

		if (side.Equals(UnitSide.Left)) {
			killLeftOne.sprite = one;
			killLeftTwo.sprite = two;
			killLeft.SetActive(true);
			killLeft.GetComponent<Animator>().SetTrigger("show");
		} else {
			killRightOne.sprite = one;
			killRightTwo.sprite = two;
			killRight.SetActive(true);
			killRight.GetComponent<Animator>().SetTrigger("show");
		}
	}

	/// <summary>
	/// Records the new turn's identity, hides all four counters, takes fresh HP, barrier and alive
	/// baselines for both sides and zeroes the shown losses.
	/// </summary>
	private void changeTurn() {
		armyType = controller.currentTurn.armyType;
		countTurn = controller.battleTurnCount;

		/*** Dam ***/
		damRight.SetActive(false);
		currentHpRight = getHpBySide(UnitSide.Right);
		currentMpRight = getMpBySide(UnitSide.Right);
		hpLeftLost = 0;

		TotalLeftLost = 0;
		mpLeftLost = 0;

		damLeft.SetActive(false);
		currentHpLeft = getHpBySide(UnitSide.Left);
		currentMpLeft = getMpBySide(UnitSide.Left);
		hpRightLost = 0;

		TotalRightLost = 0;
		mpRightLost = 0;

		/** Kill **/
		killLeft.SetActive(false);
		currentAliveLeft = getUnitAliveBySide(UnitSide.Left);
		unitLostLeft = 0;

		killRight.SetActive(false);
		currentAliveRight = getUnitAliveBySide(UnitSide.Right);
		unitLostRight = 0;

		checkTurnInfantry();
	}

	/// <summary>
	/// The infantry countdown runs only on Infantry turns during InGame; it is stopped in every
	/// other case.
	/// </summary>
	private void checkTurnInfantry() {
		if (armyType == ArmyType.Infantry && controller.battleStep == BattleStep.InGame) {
			infantryCountDown.startCountDown();
		} else {
			infantryCountDown.stopCountDown();
		}
	}

	private void clear() {
		damRight.SetActive(false);
		damLeft.SetActive(false);
		killLeft.SetActive(false);
		killRight.SetActive(false);

		damRight.SetActive(false);
		currentHpRight = 0;
		currentMpRight = 0;
		hpRightLost = 0;
		mpRightLost = 0;

		TotalRightLost = 0;

		currentMpLeft = 0;
		currentHpLeft = 0;
		hpLeftLost = 0;
		mpLeftLost = 0;

		TotalLeftLost = 0;

		damLeft.SetActive(false);

		killLeft.SetActive(false);
		currentAliveLeft = 0;
		unitLostLeft = 0;

		killRight.SetActive(false);
		currentAliveRight = 0;
		unitLostRight = 0;

		RoundText.GetComponent<Animator>().Play("Idle");
		RoundText.gameObject.SetActive(false);
	}

	void OnDisable() {
		CancelInvoke();
		clear();
	}
}
