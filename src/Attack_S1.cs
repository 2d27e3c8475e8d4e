/*
 * Plays an attack animation and sound on a randomized repeating timer, and shakes the target
 * building when the animator's attack event calls back.
 */
using System;
using UnityEngine;

public class Attack_S1 : MonoBehaviour
{
	private void Start()
	{
		// Delay and interval are drawn once, so each unit keeps its own fixed rhythm.
		base.InvokeRepeating("Attack", UnityEngine.Random.Range(0f, 0.5f), UnityEngine.Random.Range(1.2f, 1.5f));
	}

	private void OnDisable()
	{
		// Start does not run again on re-enable, so attacks stay stopped.
		base.CancelInvoke();
	}

	private void Attack()
	{
		this.anim.Play(UnitV2AnimState.AttackAnim.ToString());
		SoundEffectController.spawn0(this.soundType, false);
	}

	public void AttackedBuilding()
	{
		iTween.ShakeRotation(this.attackedBuilding, iTween.Hash(new object[]
		{
			"z",
			0.5f
		}));
	}

	/// <summary>
	/// The unitAnim argument is ignored.
	/// </summary>
	public void animatorAttackCallBackEvent(int unitAnim)
	{
		this.AttackedBuilding();
	}

	public Animator anim;

	public GameObject attackedBuilding;

	public SoundType soundType;
}
