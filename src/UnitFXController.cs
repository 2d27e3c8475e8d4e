/*
 * Queues effect types for one unit and spawns them all on the next updateFX call, then empties the
 * queue. An effect already queued is not added twice. AtkDown, MagicalDamageBarrier and HitDamage
 * are also throttled by counters, so each can be queued again only after about 20 updates. Hit
 * effects are placed above the unit or at a random offset around a gate's hit point; shield-like
 * effects follow the unit's transform.
 */
using System.Collections.Generic;
using UnityEngine;

//Use to control spawning fx for unit.
[System.Serializable]
public class UnitFXController {

    public UnitV2 unit;
    /// <summary>
    /// Throttle counters: 0 means the effect may be queued, and 1 to 20 means it is cooling down.
    /// </summary>
    int allowAddATKDownFX;
    int allowAddMagicalDamageBarrierFX;
    int allowAddHitFX;

    public List<FXType> fxList = new List<FXType>();

    public UnitFXController(UnitV2 unit) {
        this.unit = unit;
    }

    /// <summary>
    /// Only the three throttled types check a counter; any other type is queued whenever it is not
    /// already in the list.
    /// </summary>
    public void addFX(FXType fx) {
        if (!fxList.Contains(fx)) {

            switch (fx) {
                case FXType.AtkDown:
                    if (this.allowAddATKDownFX <= 0) {
                        this.allowAddATKDownFX = 1;
                        this.fxList.Add(fx);
                    }
                    break;

                case FXType.MagicalDamageBarrier:
                    if (this.allowAddMagicalDamageBarrierFX <= 0) {
                        this.allowAddMagicalDamageBarrierFX = 1;
                        this.fxList.Add(fx);
                    }
                    break;

                case FXType.HitDamage:
                    if (this.allowAddHitFX <= 0)
                    {
                        this.allowAddHitFX = 1;
                        this.fxList.Add(fx);
                    }
                    break;
                default:
                    this.fxList.Add(fx);
                    break;
            }
            
        }
    }

    /// <summary>
    /// Only counters above 0 advance. Queuing sets a counter to 1, each update adds 1, and the 20th
    /// update takes it from 20 to 21 and resets it to 0, reopening that effect.
    /// </summary>
    void updateAllowVar(ref int a) {
        if (a > 0) {
            a += 1;
            if (a > 20)
                a = 0;
        }
    }

    //Updates fx each update
    public void updateFX() {

        this.updateAllowVar(ref this.allowAddATKDownFX);
        this.updateAllowVar(ref this.allowAddMagicalDamageBarrierFX);
        this.updateAllowVar(ref this.allowAddHitFX);

        if (fxList.Count > 0) {
            for (int i = 0; i < fxList.Count; i++) {
                BaseFX baseFX = FXSpawnController.getIns().spawn(fxList[i]);
                if (fxList[i] == FXType.HitDamage)
                {
                    // A hit on a normal unit is placed 0.78 above the unit's position.
                    Vector3 pos = unit.myTransform.position;
                    pos.y = pos.y + 0.4f + 0.38f;
                    baseFX.myTransform.position = pos;

                    // For gates the hit starts at showHitGate. randCircle below 0.25 shifts it
                    // right by randRadius and up by randCircle plus 0.2. Otherwise, since
                    // randRadius is at most 0.3, the second branch shifts it right and down: 0.1
                    // and 0.6 move it by x+0.1 and y-0.6.
                    if (this.unit.isGate())
                    {
                        var randRadius = Random.Range(0f, 0.3f);
                        var randCircle = Random.Range(0f, 1f);

                        baseFX.myTransform.position = this.unit.showHitGate.transform.position;
                        if (randCircle < 0.25f)
                        {

                            baseFX.myTransform.position = new Vector3(baseFX.myTransform.position.x + randRadius,
                                                                        baseFX.myTransform.position.y + randCircle + 0.2f,
                                                                        baseFX.myTransform.position.z);
                        }
                        else if (randRadius < 0.5f)
                        {
                            baseFX.myTransform.position = new Vector3(baseFX.myTransform.position.x + randRadius,
                                                                        baseFX.myTransform.position.y - randCircle,
                                                                        baseFX.myTransform.position.z);
                        }
                        else if (randRadius < 0.75f)
                        {
                            baseFX.myTransform.position = new Vector3(baseFX.myTransform.position.x + randRadius,
                                                                        baseFX.myTransform.position.y + randCircle,
                                                                        baseFX.myTransform.position.z);
                        }
                        else if (randRadius < 1f)
                        {
                            baseFX.myTransform.position = new Vector3(baseFX.myTransform.position.x,
                                                                        baseFX.myTransform.position.y,
                                                                        baseFX.myTransform.position.z);
                        }
                    }
                    
                } else if (this.attackFXToUnitPosition(this.fxList[i])) {
                    // PhysicShield, MagicalDamageBarrier and CurseSmoke get followTransform set,
                    // so they stay on the unit as it moves.
                    baseFX.myTransform.position = this.unit.myTransform.position;
                    baseFX.followTransform = unit.myTransform;
                }
                else
                {
                    // All other effects are placed once at the unit's current position and do not
                    // follow it.
                    baseFX.myTransform.position = unit.myTransform.position;
                }
            }
            // The queue is cleared after spawning, so each queued effect spawns exactly once.
            fxList.Clear();
        }

    }

    bool attackFXToUnitPosition(FXType fxType) {
        return fxType == FXType.PhysicShield || fxType == FXType.MagicalDamageBarrier || fxType == FXType.CurseSmoke;
    }

    /// <summary>
    /// Lists the queued effect types for debugging.
    /// </summary>
    public override string ToString() {
        string a = "items: ";
        for (int i = 0; i < fxList.Count; i++) {
            a += fxList[i].ToString() + ", ";
        }
        return string.Format("[UnitFXController] count = {0}, {1}", fxList.Count, a);
    }

}
