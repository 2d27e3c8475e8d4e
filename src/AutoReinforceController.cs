using UnityEngine;

/// <summary>
/// HUD widget counting down the player's Endless Reserves (instant reinforcement).
/// </summary>
public class AutoReinforceController : CountDownIconController
{
    protected override long getEndTime() { return UserController.getTimeAtutoReinforce(SmartFoxConnection.getMe()); }

    protected override TimerType getTimerType() { return TimerType.AutoReinforceUnitTimer; }

    protected override void setPopup(GameObject popup) { popup.GetComponent<ReinforceInfoPopup>().setPosition(icon.transform.position, this); }

    protected override void handleUserTimeAutoReinforce(long time)
    {
        startCountDown();
    }
}
