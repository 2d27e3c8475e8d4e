/*
 * Shows the local user's shield countdown and opens a shield info popup on request. OnEnable
 * stores the instance returned by getIns, runs the timer's network setup on the first enable only,
 * then refreshes the countdown. Start registers the user-variable update handler only when
 * connected, and the shield-end handler repeats the same refresh. The timer counts down only while
 * the stored shield time is later than the server time; otherwise it is cancelled and the text
 * shows a placeholder.
 */
using UnityEngine;
using UnityEngine.UI;
using Sfs2X.Entities.Data;

public class ShieldController : RisingMonoBehaviour
{
    private static ShieldController instance;


    public Text textTimerCooldow;

    public TimerCoolDown timer;

    [Header("showInfo")]
    public GameObject prefabInfoPopup;
    public Transform icon;
    [HideInInspector]
    public Vector3 startOrigin;

    void Start()
    {
        if (isConnected)
        {
            addUserVariablesUpdateHandler ();
        }
    }

    public void getShieldStartTimer()
    {
        // Stops any running countdown before the stored shield time is read again.
        timer.cancel();
        long startTimer = UserController.getTimeShield(SmartFoxConnection.getMe());
        // Strictly later is required: an end time equal to the server time takes the else branch.
        if (startTimer > SmartFoxConnection.serverTime)
        {
            timer.startTimer(startTimer,TimerType.ShieldTimer);
        }
        else
        {
            timer.cancel();
            textTimerCooldow.gameObject.SetActive(true);
            textTimerCooldow.text = new NoneLanguage().getText();
        }
    }

    private bool initTimer = false;
    void OnEnable()
    {
        instance = this;
        // initTimer is set only here, so initNetworking runs once per component, while the refresh
        // below runs on every enable.
        if (!initTimer)
        {
            initTimer = true;
            timer.initNetworking();
        }
        getShieldStartTimer();
    }

    public static ShieldController getIns()
    {
        return instance;
    }

    public bool showInfo = true;

    public void showInfoPopup()
    {
        // showInfo goes false after the first open and nothing here sets it back, so later taps do
        // nothing until other code resets it.
        if(showInfo)
        {
            showInfo = false;
            GameObject newBuilding = (GameObject)Instantiate(prefabInfoPopup, OverlayCanvasController.getIns().transform);
            SoundEffectController.spawn0(SoundType.Button, false);
            ShieldInfoPopup popup = newBuilding.GetComponent<ShieldInfoPopup>();        
            popup.setPosition(icon.transform.position,this);
            // Zero offsets put the popup's edges on its anchors.
            newBuilding.transform.GetComponent<RectTransform>().offsetMax = Vector3.zero;
            newBuilding.transform.GetComponent<RectTransform>().offsetMin = Vector3.zero;
            newBuilding.transform.localScale = Vector3.one;
        }
    }

    protected override void handleUserTimeShieldEnd(long time)
    {
        getShieldStartTimer();
    }
}
