/*
 * Plays the underatk animator state by name on a hit; init must run first to cache the Animator.
 */
using UnityEngine;

public class UnitGetDamageAnimator : MonoBehaviour {

    Animator animator;

    public void init() {
        this.animator = GetComponent<Animator>();
    }

	public void onGetDamage() {
        this.animator.Play(UnitV2AnimState.underatk.ToString());
    }
}
