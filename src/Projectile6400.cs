/*
 * Flies a projectile in a straight line to an end point, then damages the units in the given list
 * one at a time. The first unit is hit on arrival, and one more follows every delayTime of fixed
 * steps, with damage reduced after each hit when reduceDamagePerCross is positive. After arrival
 * it spawns explosion effects stepping left from the first target. Once the list is empty and at
 * least ten effects exist, it releases itself and notifies its skill. customFire needs a non-empty
 * list, resets all state and starts the tween.
 */
using System.Collections.Generic;
using UnityEngine;

public class Projectile6400 : Projectile
{
	private bool isCallFireAfterDelayTime;

	private float startFireCooldown;

	private float reduceDamagePerCross;

	private UnitV2 target;

	private UnitV2 firstTarget;

	private UnitV2 lastTarget;

	private List<UnitV2> targetList = new List<UnitV2>();

	[Header("FX")]
	private float startFXCooldown;

	private float delayTimeFX;

	private int countFX;

	private bool isBornFx;

	private Vector3 posFx;

	private bool isMoveTarget;

	public void customFire(List<UnitV2> targetList, Vector3 start, Vector3 end, float speed, float startDamage, float reduceDamagePerCross)
	{
		isCallFireAfterDelayTime = false;
		startFireCooldown = 0f;
		isHitTarget = false;
		// The caller's list object is kept, not copied, so getTarget's removals empty the caller's
		// list too.
		this.targetList = targetList;
		firstTarget = this.targetList[0];
		lastTarget = this.targetList[this.targetList.Count - 1];
		fromPoint = start;
		toPoint = end;
		this.speed = speed;
		projectileDamage = startDamage;
		this.reduceDamagePerCross = reduceDamagePerCross;
		delayTime = 0.3f;
		damageType = UnityType.Pure;
		delayTimeFX = 0.2f;
		startFXCooldown = 0f;
		isMoveTarget = false;
		countFX = 0;
		fire();
		rotationBullet();
		moveTotaget();
	}

	private void rotationBullet()
	{
		Vector3 to = toPoint - fromPoint;
		if (to != Vector3.zero)
		{
			// The angle is in degrees, so a direction of (0, 1) gives 90 and the sprite turns
			// about z to face along the path.
			float z = Mathf.Atan2(to.y, to.x) * Mathf.Rad2Deg;
			myTransform.rotation = Quaternion.AngleAxis(z, Vector3.forward);
		}
	}

	public void moveTotaget()
	{
		onStart();
		// iTween calls the method named oncomplete when toPoint is reached, which starts the
		// damage chain.
		iTween.MoveTo(base.gameObject, iTween.Hash("position", toPoint, "speed", speed, "easetype", iTween.EaseType.linear, "oncomplete", "oncomplete", "fixedupdate", 1));
	}

	private void oncomplete()
	{
		makeDamageOnUnit();
		isHitTarget = true;
		isBornFx = false;
		onHit();
		SoundEffectController.spawn0(SoundType.Sword_Hit_1, false);
	}

	private void showFX()
	{
		if (isHitTarget && countFX < 36)
		{
			if (!isBornFx)
			{
				bornFX();
				isBornFx = true;
			}
			// With 0.032 per step and delayTimeFX at 0.2, the cooldown reaches 0.224 on the
			// seventh step, so one effect spawns every seven steps, up to 36.
			startFXCooldown += 0.032f;
			if (startFXCooldown >= delayTimeFX)
			{
				startFXCooldown = 0f;
				isBornFx = false;
			}
		}
	}

	private void bornFX()
	{
		BaseFX baseFX = FXSpawnController.spawn0(FXType.ExplosionCombo);
		if (countFX == 0)
		{
			posFx = firstTarget.myTransform.position;
		}
		else
		{
			// Only x moves; y and z keep the first target's position, so countFX 2 spawns 3 units
			// to its left.
			posFx.x = firstTarget.myTransform.position.x - (float)countFX * 1.5f;
		}
		baseFX.myTransform.position = posFx;
		countFX++;
	}

	private void getTarget()
	{
		target = targetList[0];
		targetList.RemoveAt(0);
	}

	private void makeDamageOnUnit()
	{
		getTarget();
		DamageEffect damageEffect = makeDamage(target);
		if (reduceDamagePerCross > 0f)
		{
			reduceDamage(reduceDamagePerCross, damageType);
		}
		if (damageEffect.isMiss)
		{
			target.addFX(FXType.Miss);
		}
	}

	public override void FixedUpdateMe()
	{
		if (isHitTarget && !isCallFireAfterDelayTime)
		{
			if (targetList.Count > 0)
			{
				startFireCooldown += 0.032f;
				if (startFireCooldown >= delayTime)
				{
					startFireCooldown = 0f;
					makeDamageOnUnit();
				}
			}
			// The release also waits for ten effects, so it can come after the last damage is
			// done.
			if (targetList.Count <= 0 && countFX >= 10)
			{
				isCallFireAfterDelayTime = true;
				release(true);
				if (fromSkill != null)
				{
					fromSkill.onProjectileFinished(this);
				}
			}
		}
		showFX();
	}

	public override void UpdatePosition()
	{
		// Drift starts only after setMoveFollowTarget and stops once the projectile is no longer
		// right of the last target.
		if (isMoveTarget && targetList.Count > 0 && myTransform.position.x > lastTarget.myTransform.position.x)
		{
			myTransform.Translate(Vector3.left * 6f * 0.032f);
		}
	}

	protected override void onHit()
	{
		if (animator != null)
		{
			currentAnimatorState = ProjectileAnimState.hit;
			animator.Play(ProjectileAnimState.hit.ToString());
			myTransform.localEulerAngles = Vector3.zero;
			// Without an animator, isMoveTarget is never set and the projectile does not drift.
			Invoke("setMoveFollowTarget", 1f);
		}
	}

	private void setMoveFollowTarget()
	{
		isMoveTarget = true;
	}
}
