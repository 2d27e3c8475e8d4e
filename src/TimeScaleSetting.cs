using UnityEngine;

/// <summary>
/// A battle time-scale change held by an owner (a skill showing, a replay): while it is the first
/// setting of BattleTimeScaleController, the player's game speed is multiplied by its rate.
/// </summary>
public class TimeScaleSetting
{
    public object owner { get; private set; }
    public float modifyingTimeScaleRate { get; private set; }

    public static TimeScaleSetting spawn(object owner, float modifyingTimeScaleRate)
    {
        return new TimeScaleSetting { owner = owner, modifyingTimeScaleRate = modifyingTimeScaleRate };
    }

    public void updateTimeScale()
    {
        Time.timeScale = BattleTurnController.getIns().gameSpeedVal * modifyingTimeScaleRate;
    }
}
