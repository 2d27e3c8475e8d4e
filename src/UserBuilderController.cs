/*
 * Shows the local user's builder timer and a builder count, and opens a builder info popup on
 * request. OnEnable stores the instance returned by getIns, runs the timer's network setup on the
 * first enable only, then refreshes the timer from the user's builder time. Start registers the
 * user-variable update handler only when connected, and the builder-timer handler repeats the
 * refresh. LateUpdate rewrites the text every frame, so it owns the visible value.
 */
using UnityEngine;
using UnityEngine.UI;
using Sfs2X.Entities.Data;

public class UserBuilderController : RisingMonoBehaviour
{

    private static UserBuilderController instance;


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

    public void getBuilderStartTimer()
    {
        timer.cancel();
        long startTimer = UserController.getUserBuilderTimer(SmartFoxConnection.getMe());
        if (startTimer > SmartFoxConnection.serverTime)
        {
            timer.startTimer(startTimer,TimerType.BuilderTimer);
        }
        else
        {
            // No text is set here; LateUpdate fills it every frame.
            timer.cancel();
            textTimerCooldow.gameObject.SetActive(true);
        }
    }

    private bool initTimer = false;
    void OnEnable()
    {
        instance = this;
        if (!initTimer)
        {
            initTimer = true;
            timer.initNetworking();
        }
        getBuilderStartTimer();
    }

    void LateUpdate()
    {
        // While the timer runs the total is 2, otherwise 1; with one builder in use and the timer
        // running the text reads "1/2".
        if(!timer.isFinished)
        {
            textTimerCooldow.text = QueueManager.getTotalBuildersInUsed() + "/2";
        }else
        {
            textTimerCooldow.text = QueueManager.getTotalBuildersInUsed() + "/1";
        }
    }

    public static UserBuilderController getIns()
    {
        return instance;
    }

    public bool showInfo = true;

    public void showInfoPopup()
    {
        if(showInfo)
        {
            // Nothing here resets showInfo, so a second tap does nothing until other code sets it
            // true again.
            showInfo = false;
            GameObject newBuilding = (GameObject)Instantiate(prefabInfoPopup, OverlayCanvasController.getIns().transform);
            SoundEffectController.spawn0(SoundType.Button, false);
            BuilderInfoPopup popup = newBuilding.GetComponent<BuilderInfoPopup>();        
            popup.setPosition(icon.transform.position,this);
            // Zero offsets put the popup's edges on its anchors.
            newBuilding.transform.GetComponent<RectTransform>().offsetMax = Vector3.zero;
            newBuilding.transform.GetComponent<RectTransform>().offsetMin = Vector3.zero;
            newBuilding.transform.localScale = Vector3.one;
        }
    }

    protected override void handleUserBuiderTimer (long time)
    {
        getBuilderStartTimer();// su ly timer builder
    }
}
