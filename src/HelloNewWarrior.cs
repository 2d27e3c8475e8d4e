/*
 * Keeps an animator, a next-step button and a step counter starting at 1; OnEnable tests a flag
 * whose getter returns true.
 */
using UnityEngine;
using UnityEngine.UI;

[DisallowMultipleComponent]
public class HelloNewWarrior:MonoBehaviour{
	Animator leftAnimator;
	[SerializeField] Button nextStepButton;
	int step = 1;

	public void doneStep1() {
	}

	void OnEnable () {
		if (isInfantryWarshipLevel0) {
		}
	}

	bool isInfantryWarshipLevel0 {
		get {
			return true;
		}
	}
}
