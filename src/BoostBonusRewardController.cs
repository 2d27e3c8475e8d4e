/*
 * Fills in the countdown icon base with the current user's boost reward end time, its timer type,
 * and its info popup placed at the icon.
 */
using UnityEngine;

/// <summary>
/// HUD widget counting down the player's boosted battle rewards.
/// </summary>
public class BoostBonusRewardController : CountDownIconController
{
    protected override long getEndTime() { return UserController.getTimeBoostBonusReward(SmartFoxConnection.getMe()); }

    protected override TimerType getTimerType() { return TimerType.BoostRewardTimer; }

    protected override void setPopup(GameObject popup) { popup.GetComponent<BoostRewardInfoPopup>().setPosition(icon.transform.position, this); }

    /// <summary>
    /// The passed time is not used here; the countdown is simply restarted.
    /// </summary>
    protected override void handleUserTimeBoostBonusReward(long time)
    {
        startCountDown();
    }
}
