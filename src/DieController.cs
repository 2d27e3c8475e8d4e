/*
 * Handles a unit's death. It picks a death sound from the unit's type or id with a random roll,
 * plays a death animation, reports the death to the battle controller, and then schedules the
 * object to be hidden after a random delay. An animator event can hide it earlier through the same
 * method, which cancels the pending scheduled call. Gate units are never hidden by either path.
 */
using UnityEngine;

public class DieController : MonoBehaviour {

    [Header("Sau khi hp <= 0, thì sau khoảng time này sẽ destroy object.")]
    public float minDestroyCooldownTime;
    public float maxDestroyCooldownTime;

    [Header("Unit")]
    public UnitV2 unit;

    [Header("Battle controller.")]
    public BattleTurnController battleController;

    public IBattleAdapter battleAdapter {
        get {
            return battleController.battleDataAdapter;
        }
    }

    /// <summary>
    /// Sound and animation start before onUnitDie reports the death. The hide is scheduled by
    /// method name through Invoke, so renaming outOfDestroyCooldownTime would silently stop the
    /// scheduled call.
    /// </summary>
    public void notifyDie() {
        playDieSound();
        playDieAnim();

        battleController.onUnitDie(unit);

        float randomTime = UnityEngine.Random.Range(minDestroyCooldownTime, maxDestroyCooldownTime);
        Invoke("outOfDestroyCooldownTime", randomTime);
    }

    /// <summary>
    /// The unitAnim argument is ignored. This lets an animation event hide the unit before the
    /// random delay ends.
    /// </summary>
    public void animatorDieCallbackEvent0(int unitAnim) {
        this.outOfDestroyCooldownTime();
    }

    /// <summary>
    /// Gates stay active. For other units, CancelInvoke drops any still-pending scheduled call, so
    /// a hide already triggered by the animation event is not repeated.
    /// </summary>
    void outOfDestroyCooldownTime() {
        if (!unit.isGate()) {
            CancelInvoke("outOfDestroyCooldownTime");
            gameObject.SetActive(false);
        }
    }

    void playDieSound() {
        // The roll is a float from 0 to 1 inclusive; a roll of exactly 1 satisfies none of the "<
        // 1f" tests and plays nothing.
        float number = UnityEngine.Random.Range(0f, 1f);

        // Branches are tested top to bottom and the first match wins. Three-way groups split at
        // 0.3 and 0.6, so for type 32 a roll of 0.45 gives RangerDie2 and 0.8 gives RangerDie3.
        if (unit.unitTypeId == 32) {
            if (number < 0.3f) {
                SoundEffectController.spawn0(SoundType.RangerDie1);
            }
            else if (number < 0.6f) {
                SoundEffectController.spawn0(SoundType.RangerDie2);
            }
            else if (number < 1f) {
				SoundEffectController.spawn0(SoundType.RangerDie3);
            }
        } 
        else if(unit.unitTypeId == 21 || unit.unitId == 201 || unit.unitId == 202) {
            // This branch matches on type 21 or on unit ids 201 and 202.
            if (number < 0.5f) {
                SoundEffectController.spawn0(SoundType.GunnerDead1);
            }
            else if (number < 1f) {
                SoundEffectController.spawn0(SoundType.GunnerDead1);
            }
        } 
        else if(unit.unitTypeId == 13) {
            if (number < 0.5f) {
				SoundEffectController.spawn0(SoundType.BruteDead1);
            }
            else if (number < 1f) {
				SoundEffectController.spawn0(SoundType.BruteDead2);
            }
        } 
        else if(unit.unitTypeId == 43) {
            if (number < 0.3f) {
				SoundEffectController.spawn0(SoundType.RaiderDead1);
            }
            else if (number < 0.6f) {
				SoundEffectController.spawn0(SoundType.RaiderDead2);
            }
            else if (number < 1f) {
				SoundEffectController.spawn0(SoundType.RaiderDead3);
            }
        } 
        else if(unit.unitTypeId == 42) {
            if (number < 0.5f) {
				SoundEffectController.spawn0(SoundType.CentaurDead1);
            }
            else if (number < 1f) {
				SoundEffectController.spawn0(SoundType.CentaurDead2);
            }
        } 
        else if(unit.unitTypeId == 24) {
            if (number < 0.5f) {
				SoundEffectController.spawn0(SoundType.AcolyteDead1);
            }
            else if (number < 1f) {
				SoundEffectController.spawn0(SoundType.AcolyteDead2);
            }
        } 
        else if((unit.unitTypeId == 44
            || unit.unitTypeId == 14
            || unit.unitTypeId == 34
            || unit.unitTypeId == 16
            || unit.unitTypeId == 26
            || unit.unitTypeId == 36
            || unit.unitTypeId == 46)) {
            // Types 16, 26 and 36 are listed here and again in the Dead_1/Dead_2 group below;
            // because this branch is tested first, they always take an undead sound.
            if (number < 0.3f)
            {
				SoundEffectController.spawn0(SoundType.UndeadDead1);
            }
            else if (number < 0.6f)
            {
				SoundEffectController.spawn0(SoundType.UndeadDead2);
            }
            else if (number < 1f)
            {
				SoundEffectController.spawn0(SoundType.UndeadDead3);
            }
        }
        else if (unit.unitTypeId == 22) {
            if (number < 0.5f)
            {
				SoundEffectController.spawn0(SoundType.WizardDead1);
            }
            else if (number < 1f)
            {
				SoundEffectController.spawn0(SoundType.WizardDead2);
            }
        }
        else if (unit.unitTypeId == 11
            || unit.unitTypeId == 12
            || unit.unitTypeId == 15
            || unit.unitTypeId == 16
            || unit.unitTypeId == 23
            || unit.unitTypeId == 25
            || unit.unitTypeId == 26
            || unit.unitTypeId == 31
            || unit.unitTypeId == 33
            || unit.unitTypeId == 36
            || unit.unitId == 101 || unit.unitId == 301 || unit.unitId == 302 || unit.unitId == 102 || unit.unitId == 103
            )
        {
            // Reached by the listed type ids or by unit ids 101, 102, 103, 301 and 302, with an
            // even split between the two sounds.
            if (number < 0.5f)
            {
				SoundEffectController.spawn0(SoundType.Dead_1);
            }
            else if (number < 1f)
            {
				SoundEffectController.spawn0(SoundType.Dead_2);
            }
        }
        else if (unit.unitId == 401 || unit.unitId == 402) {
            // Matched by unit id rather than type, so it only applies to units 401 and 402 that no
            // earlier type test caught.
            if (number < 0.5f)
            {
				SoundEffectController.spawn0(SoundType.Horse_1);
            }
            else if (number < 1f)
            {
				SoundEffectController.spawn0(SoundType.Horse_2);
            }
        }
        else if (unit.unitTypeId == 41)
        {
            // Knights split three ways at 0.3 and 0.6 like rangers; a unit matching none of the
            // branches above gets no death sound.
            if (number < 0.3f)
            {
				SoundEffectController.spawn0(SoundType.Knight_Dead_1);
            }
            else if (number < 0.6f)
            {
				SoundEffectController.spawn0(SoundType.Knight_Dead_2);
            }
            else if (number < 1f)
            {
				SoundEffectController.spawn0(SoundType.Knight_Dead_3);
            }
        }
    }

    /// <summary>
    /// Gates use their own routine and heroes always play Die. Other units pick Die, Die1 or Die2
    /// with a 30/30/40 split: a roll of 0.7 gives Die2.
    /// </summary>
    void playDieAnim() {
        if (this.unit.isGate()) {
            this.playDieGate();
        } else if (this.unit.isHero()) {
            unit.playDieAnim(UnitV2AnimState.Die);
        }
        else {
            float number = Random.Range(0f, 1f);
            if (number < 0.3f) {
                unit.playDieAnim(UnitV2AnimState.Die);
            }
            else if (number < 0.6f) {
                unit.playDieAnim(UnitV2AnimState.Die1);
            }
            else if (number < 1f) {
                unit.playDieAnim(UnitV2AnimState.Die2);
            }
        }
    }

    /// <summary>
    /// Re-checks isGate, so calling it for a non-gate does nothing. It stops animator playback and
    /// spawns the gate sound before playing Die.
    /// </summary>
    void playDieGate() {
        if (this.unit.isGate()) {
            this.unit.animator.StopPlayback();
			SoundEffectController.spawn0(SoundType.Gate_Die);
            this.unit.playDieAnim(UnitV2AnimState.Die);
        }
    }
}
