using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// HUD widget counting down one of the player's timed bonuses against server time, with an info
/// popup on tap. Subclasses say which end time, timer type and popup it is.
/// </summary>
public abstract class CountDownIconController : RisingMonoBehaviour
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

    protected abstract long getEndTime();
    protected abstract TimerType getTimerType();
    protected abstract void setPopup(GameObject popup);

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
        startCountDown();
    }

    protected void startCountDown()
    {
        timer.cancel();
        long endTime = getEndTime();
        if (endTime > SmartFoxConnection.serverTime)
        {
            timer.startTimer(endTime, getTimerType());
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
            setPopup(popup);
            popup.transform.GetComponent<RectTransform>().offsetMax = Vector3.zero;
            popup.transform.GetComponent<RectTransform>().offsetMin = Vector3.zero;
            popup.transform.localScale = Vector3.one;
        }
    }
}
