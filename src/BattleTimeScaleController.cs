/*
 * A lazily created singleton that sets the battle's time scale each time update runs. Owners add
 * rate settings to a list; while any remain, the oldest one sets the scale, and once all are
 * removed the scale returns to the turn controller's game speed.
 */
using System.Collections.Generic;
using UnityEngine;

public class BattleTimeScaleController
{
    private BattleTimeScaleController() {
        this.timeScaleList = new List<TimeScaleSetting>();
    }

    private List<TimeScaleSetting> timeScaleList;
    private static BattleTimeScaleController ins;
    public static BattleTimeScaleController getIns() {
        if (ins == null) {
            ins = new BattleTimeScaleController();
        }
        return ins;
    }

    public void update() {

        if ( timeScaleList.Count > 0 ) {
            // Only the first setting acts; later ones wait until those before it are removed.
            timeScaleList[0].updateTimeScale();
        }
        else {
            Time.timeScale = BattleTurnController.getIns().gameSpeedVal;
        }


        // Keeps the physics step at 0.032 game seconds, the time each fixed step of the battle
        // counts, so the battle follows the time scale.
        Time.fixedDeltaTime = 0.032f;


    }

    public void addTimeScaleSetting(float modifyingTimeScaleRate, object owner) {
        TimeScaleSetting modifyInstruction = TimeScaleSetting.spawn(owner, modifyingTimeScaleRate);
        timeScaleList.Add(modifyInstruction);
    }

    public void removeTimeScaleSetting(object owner) {
        var setting = getTimeScaleSetting(owner);
        if ( setting != null) {
            timeScaleList.Remove(setting);
        }
    }

    private TimeScaleSetting getTimeScaleSetting(object owner) {
        for ( int i = 0; i < timeScaleList.Count; i++ ) {
            // Owners are matched by reference, so with duplicate owners each remove call drops
            // only the earliest one.
            if ( timeScaleList[i].owner == owner) {
                return timeScaleList[i];
            }
        }

        return null;
    }

    public void removeAllTimeScale() {
        this.timeScaleList.Clear();
    }
}
