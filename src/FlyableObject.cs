/*
 * Moves a reward icon along a randomized curve toward a target transform, then plays feedback and
 * removes itself. Callers first run setData, which stores the endpoints and reparents and scales
 * the icon. They then call fly, which samples a cubic Bézier curve into 30 points and passes them
 * to iTween. iTween sends onFlyComplete to the same GameObject when the move ends. Subclasses
 * supply the sound and extra completion logic. The object is destroyed on completion and also
 * whenever it is disabled.
 */
using System.Collections.Generic;
using UnityEngine;

public class FlyableObject : MonoBehaviour
{
    public Transform myTransform;
    [SerializeField]
    private Transform toTransform;
    [SerializeField]
    private Transform fromTransform;
    [SerializeField]
    private Vector3 fromPosition;
    [SerializeField]
    private List<Vector3> flyPath = new List<Vector3>();
    [SerializeField]
    private bool isUI;


    /// <summary>
    /// setData picks one of these two ease names at random for each flight.
    /// </summary>
    private List<string> easetype = new List<string>() { iTween.EaseType.easeOutQuad.ToString(), iTween.EaseType.easeOutQuart.ToString() };

    private const int SEGMENT_COUNT = 30;
    private string _easeType = string.Empty;
    public Transform lastSiblingTransform;

    /// <summary>
    /// Disabling the icon, including through a deactivated parent, destroys it, so an interrupted
    /// flight leaves nothing behind.
    /// </summary>
    private void OnDisable()
    {
        destroyMe();
    }

    public FlyableObject setData(Transform transform, Vector3 fromPosition, Transform fromTransform, Transform toTransform, bool UI = true, float ratio = 6.3f)
    {
        _easeType = easetype[UnityEngine.Random.Range(0, easetype.Count)];
        if (fromTransform == null)
        {
            logRequiredData("fromTransform");
        }
        if (toTransform == null)
        {
            logRequiredData("toTransform");
        }

        this.fromPosition = fromPosition;
        this.fromTransform = fromTransform;
        this.toTransform = toTransform;
        this.isUI = UI;

        if (myTransform == null)
        {
            myTransform = this.transform;
        }

        // Here transform is the parameter, not this component's own transform, so the icon is
        // parented under the caller's chosen parent.
        new SetParentJob(myTransform, transform, false, false).exe();

        this.myTransform.position = fromPosition;
        // Scale is ratio divided by the camera's orthographic size. With ratio 6.3, a size of 6.3
        // gives scale 1 and a size of 12.6 gives 0.5.
        this.myTransform.localScale = (Vector3.one / Camera.main.orthographicSize) * ratio;
        this.gameObject.layer = 8;
        return this;
    }

    private void logRequiredData(string field)
    {
    }

    public void fly()
    {
        // path1 falls within ±50 of the start on both axes. path2 falls within ±100 in x and
        // 100–150 above the start, so the curve bows upward.
        float randomPathX = UnityEngine.Random.Range(fromPosition.x - 50f, fromPosition.x + 50f);
        float randomPahtY = UnityEngine.Random.Range(fromPosition.y - 50f, fromPosition.y + 50f);
        Vector3 path1 = new Vector3(randomPathX, randomPahtY, 0);

        randomPathX = UnityEngine.Random.Range(fromPosition.x - 100f, fromPosition.x + 100f);
        randomPahtY = UnityEngine.Random.Range(fromPosition.y + 100f, fromPosition.y + 150f);
        Vector3 path2 = new Vector3(randomPathX, randomPahtY, 0);
        // Sampling starts at i = 1, so the start point is skipped. The 30th sample, at ratio 1, is
        // the target's position at the time fly is called. Every sample has z flattened to 0.
        for (int i = 1; i <= SEGMENT_COUNT; i++)
        {
            float pathRatio = (float)i / SEGMENT_COUNT;

            Vector3 path = GameUtils.CalculateCubicBezierPoint(pathRatio, fromPosition, path1, path2, toTransform.position);
            path = new Vector3(path.x, path.y, 0);
            flyPath.Add(path);
        }
        // Both calls use a random duration of 1.2–1.5 and a random delay of 0–0.95. Only the
        // non-UI call adds the followcam and startcam entries.
        if (!isUI)
        {
            iTween.MoveTo(gameObject, iTween.Hash("path", flyPath.ToArray(), "followcam", fromTransform, "startcam", fromPosition
                , "oncomplete", "onFlyComplete", "oncompletetarget", gameObject, "easetype", _easeType, "time", UnityEngine.Random.Range(1.2f, 1.5f), "delay", UnityEngine.Random.Range(0, 0.95f)));
        }
        else
        {
            iTween.MoveTo(gameObject, iTween.Hash("path", flyPath.ToArray(), "oncomplete", "onFlyComplete", "oncompletetarget", gameObject
                , "easetype", _easeType, "time", UnityEngine.Random.Range(1.2f, 1.5f), "delay", UnityEngine.Random.Range(0, 0.95f)));
        }
    }

    /// <summary>
    /// Unity defers Destroy to the end of the frame, so toTransform can still be punched after
    /// destroyMe. toTransform must have a parent for the second punch.
    /// </summary>
    protected void onFlyComplete()
    {
        playCompleteSound();
        onCompleteLogic();
        destroyMe();
        GameUtils.punchScalePopup(toTransform.gameObject);
        GameUtils.punchScalePopup(toTransform.parent.gameObject);
    }

    protected virtual void playCompleteSound()
    {

    }

    protected virtual void onCompleteLogic()
    {
    }

    protected virtual void destroyMe()
    {
        Destroy(this.gameObject);
    }
}
