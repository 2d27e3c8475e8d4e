/*
 * Shows the local player's power stone count and plays a collection effect of stones flying to the
 * icon. showEffGainedPS spawns up to ten stones on the overlay canvas, each following a random
 * cubic Bezier path from startOrigin to the icon through iTween, and OnCompleteEffCollectPS
 * destroys each one as it arrives. listGo_PS holds the stones still in flight so OnDisable can
 * destroy them.
 */
using UnityEngine;
using UnityEngine.UI;
using Sfs2X.Entities;
using System.Collections.Generic;

public class PowerStoneController : RisingMonoBehaviour
{
    public Text text;
    private static PowerStoneController instance;
    private Canvas canvas;

    [Header("Eff show gained PowerStone")]
    public GameObject prefab_PowerStone;

    public Transform icon;
    [HideInInspector]
    public Vector3 startOrigin;
    private Vector3 point1;
    private Vector3 point2;
    private Vector3 pixel;
    private Vector3 start;
    private int SEGMENT_COUNT = 30;

    [Header("showInfo")]
    public GameObject prefabInfoPopup;
    public bool showInfo = true;

    private List<GameObject> listGo_PS = new List<GameObject>();
    private Transform go_Anchor;

    void Start()
    {
        
        // instance is set in Start, so getIns returns null until Start has run.
        instance = this;
        if (this.text == null)
        {
            Debug.Log("PowerStoneController - powerStoneText == null");
        }
        this.canvas = this.getCanvas(this.gameObject);
        if (this.isConnected)
        {
            this.addUserVariablesUpdateHandler();
        }
    }

    void OnEnable()
    {
        // OnEnable runs before Start on first activation, so the label can refresh before the
        // update handler is registered.
        if (this.isConnected)
        {
            this.updateUI();
        }
    }

    void OnDisable()
    {
        // Destroys every stone still in flight; arriving stones remove themselves from the list in
        // OnCompleteEffCollectPS.
        for (int i = 0; i < listGo_PS.Count; i++)
        {
            Destroy(listGo_PS[i]);
        }
    }

    public static PowerStoneController getIns()
    {
        return instance;
    }

    void updateUI()
    {
        int u_cash = UserController.getUserPowerStone(SmartFoxConnection.getMe());
        this.text.text = "" + GameUtils.formatNumber(u_cash);
    }

    protected override void handlePowerStoneChanged(User user, int value)
    {
        if (user.IsItMe)
        {
            this.updateUI();
        }
    }

    /// <summary>
    /// A quota change also refreshes the label, which only shows the stone count.
    /// </summary>
    protected override void handlePowerStoneQuotaChanged(User user, int value)
    {
        if (user.IsItMe)
        {
            this.updateUI();
        }
    }

    public void showEffGainedPS(int moreGold)
    {
        // The UI form uses startOrigin directly as a screen position and passes no anchor.
        this.showEffGainedPS(moreGold, null, true);
    }

    // show eff thu thap ps 
    public void showEffGainedPS(int morePowerStone, Transform _go_Anchor, bool UI = false)
    {
      

        List<string> easeTypes = new List<string>(new string[] { iTween.EaseType.easeOutQuad.ToString(), iTween.EaseType.easeOutQuart.ToString() });

        // The inner cap of 50 never matters after the cap of 10: 3 spawns 3 stones, 25 spawns 10,
        // and zero or less spawns none.
        int psCount = Mathf.Min(Mathf.Min(morePowerStone, 50), 10);

        if (!UI)
        {
            this.go_Anchor = _go_Anchor;
            // startOrigin is overwritten with its screen-space conversion, so it must hold a world
            // position before each non-UI call.
            this.startOrigin = Camera.main.WorldToScreenPoint(this.startOrigin);
        }
        this.start = new Vector3(this.startOrigin.x, this.startOrigin.y, 0);

        for (int i = 0; i < psCount; i++)
        {
            List<Vector3> points = new List<Vector3>();
            GameObject go = Instantiate(prefab_PowerStone);
            this.listGo_PS.Add(go);

            new SetParentJob(go.transform, OverlayCanvasController.getIns().transform).exe();
            go.transform.position = this.start;
            // Scale is 6.3 divided by the main camera's orthographic size, e.g. size 6.3 gives
            // scale one and size 12.6 gives half.
            go.transform.localScale = Vector3.one / Camera.main.orthographicSize * 6.3f;
             
            go.layer = 10;
            go.name = "PowerStone_" + i;

            // The first control point lies within 50 units of the start and the second 100 units
            // either side and 100 to 150 above it, so each stone arcs upward before reaching the
            // icon.
            this.point1 = new Vector3(UnityEngine.Random.Range(this.start.x - 50f, this.start.x + 50f), UnityEngine.Random.Range(this.start.y - 50f, this.start.y + 50f), 0);
            this.point2 = new Vector3(UnityEngine.Random.Range(this.start.x - 100f, this.start.x + 100f),
               UnityEngine.Random.Range(this.start.y + 100f, this.start.y + 150f), 0);

            // Samples t from 1/30 to 1 along the curve ending at icon.position; t = 0 is omitted
            // because the stone already sits at start.
            for (int j = 1; j <= SEGMENT_COUNT; j++)
            {
                float t = j / (float)SEGMENT_COUNT;
                this.pixel = GameUtils.CalculateCubicBezierPoint(t, this.start, this.point1, this.point2,
                    this.icon.position);
                // Keeps the stone's own z so only x and y follow the curve.
                this.pixel = new Vector3(this.pixel.x, this.pixel.y, go.transform.position.z);
                points.Add(this.pixel);
            }

            if (!UI)
            {
                // Travel time 1.2 to 1.5 seconds and start delay up to 0.98 seconds are random,
                // spreading arrivals; the non-UI form also passes go_Anchor and start under the
                // followcam and startcam keys.
                iTween.MoveTo(go, iTween.Hash("path", points.ToArray(), "followcam", this.go_Anchor, "startcam", this.start, "oncomplete", "OnCompleteEffCollectPS", "oncompletetarget", this.gameObject,
                            "oncompleteparams", go, "easetype", easeTypes[UnityEngine.Random.Range(0, easeTypes.Count)], "time", UnityEngine.Random.Range(1.2f, 1.5f), "delay", UnityEngine.Random.Range(0.0f, 0.98f)));

            }
            else
            {
                iTween.MoveTo(go, iTween.Hash("path", points.ToArray(),  "oncomplete", "OnCompleteEffCollectPS", "oncompletetarget", this.gameObject,
                            "oncompleteparams", go, "easetype", easeTypes[UnityEngine.Random.Range(0, easeTypes.Count)], "time", UnityEngine.Random.Range(1.2f, 1.5f), "delay", UnityEngine.Random.Range(0.0f, 0.98f)));
            }
        }
    }

    /// <summary>
    /// iTween hands back the stone given as oncompleteparams, so each arrival plays a coin sound
    /// and destroys only that stone.
    /// </summary>
    public void OnCompleteEffCollectPS(UnityEngine.Object o)
    {
        SoundEffectController.spawn0(SoundType.Coin);
        GameObject go = o as GameObject;
        this.listGo_PS.Remove(go);
        Destroy(go);
        // Each arriving stone resets startOrigin to Vector3.one.
        this.startOrigin = Vector3.one;
    }

    public void showInfoPopup()
    {
        if (this.showInfo)
        {
            // Nothing in this class sets showInfo back to true; the popup receives this controller
            // through setPosition.
            this.showInfo = false;
            SoundEffectController.spawn0(SoundType.Button);
            GameObject go_infoPopup = Instantiate(this.prefabInfoPopup, this.canvas.transform);
            PowerStoneInfoPopUp controller = go_infoPopup.GetComponent<PowerStoneInfoPopUp>();
            controller.setPosition(this.icon.transform.position, this);
            go_infoPopup.transform.GetComponent<RectTransform>().offsetMax = Vector3.zero;
            go_infoPopup.transform.GetComponent<RectTransform>().offsetMin = Vector3.zero;
            go_infoPopup.transform.localScale = Vector3.one;
        }
    }

    /// <summary>
    /// Returns the first Canvas on the object or its ancestors; at the root with none, the null
    /// parent throws a NullReferenceException.
    /// </summary>
    private Canvas getCanvas(GameObject g)
    {
        if (g.GetComponent<Canvas>() != null)
        {
            return g.GetComponent<Canvas>();
        }
        return this.getCanvas(g.transform.parent.gameObject);
    }
}
