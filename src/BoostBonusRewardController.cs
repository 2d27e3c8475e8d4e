using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// HUD widget counting down the player's boosted battle rewards against server
/// time, with an info popup on tap.
/// </summary>
public class BoostBonusRewardController : RisingMonoBehaviour
{
    public Text textTimerCooldow;

    public TimerCoolDown timer;

    [Header("showInfo")]
    public GameObject prefabInfoPopup;
    public Transform icon;

    /// <summary>
    /// Cleared while the popup is open; the popup sets it back when it is destroyed.
    /// </summary>
    public bool showInfo = true;

    private bool initTimer = false;

    void Start()
    {
        if (isConnected)
        {
            addUserVariablesUpdateHandler();
        }
    }

    void OnEnable()
    {
        if (!initTimer)
        {
            initTimer = true;
            timer.initNetworking();
        }
        getBoostRewardStartTimer();
    }

    public void getBoostRewardStartTimer()
    {
        timer.cancel();
        long endTime = UserController.getTimeBoostBonusReward(SmartFoxConnection.getMe());
        if (endTime > SmartFoxConnection.serverTime)
        {
            timer.startTimer(endTime, TimerType.BoostRewardTimer);
        }
        else
        {
            textTimerCooldow.gameObject.SetActive(true);
            textTimerCooldow.text = new NoneLanguage().getText();
        }
    }

    public void showInfoPopup()
    {
        if (showInfo)
        {
            showInfo = false;
            GameObject popup = (GameObject)Instantiate(prefabInfoPopup, OverlayCanvasController.getIns().transform);
            SoundEffectController.spawn0(SoundType.Button, false);
            popup.GetComponent<BoostRewardInfoPopup>().setPosition(icon.transform.position, this);
            popup.transform.GetComponent<RectTransform>().offsetMax = Vector3.zero;
            popup.transform.GetComponent<RectTransform>().offsetMin = Vector3.zero;
            popup.transform.localScale = Vector3.one;
        }
    }

    protected override void handleUserTimeBoostBonusReward(long time)
    {
        getBoostRewardStartTimer();
    }
}
