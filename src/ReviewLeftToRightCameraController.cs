using System.Collections;
using UnityEngine;

/// <summary>
/// On the main camera: before the fight, pans from the left army to the right army in
/// cameraReviewTime and then opens the tactics phase. Dragging the camera cancels the pan.
/// </summary>
public class ReviewLeftToRightCameraController : MonoBehaviour
{
    private static ReviewLeftToRightCameraController ins;

    /// <summary>
    /// The main camera's instance, added to it when missing.
    /// </summary>
    public static ReviewLeftToRightCameraController getIns()
    {
        if (ins == null)
        {
            ins = Camera.main.GetComponent<ReviewLeftToRightCameraController>();
        }
        if (ins == null)
        {
            ins = Camera.main.gameObject.AddComponent<ReviewLeftToRightCameraController>();
        }
        return ins;
    }

    public bool isInReview;

    private Coroutine review;

    private void Awake()
    {
        ins = this;
    }

    public void run()
    {
        this.isInReview = true;
        this.review = this.StartCoroutine(this.pan());
    }

    private IEnumerator pan()
    {
        BattleTurnController battleController = BattleTurnController.getIns();
        Vector3 position = this.transform.position;
        float from = battleController.leftBound.left;
        float to = battleController.rightBound.right;
        float t = 0;
        while (t < 1f)
        {
            t += Time.deltaTime / battleController.cameraReviewTime;
            position.x = Mathf.Lerp(from, to, t);
            this.transform.position = position;
            yield return null;
        }
        this.endReview();
    }

    public void cancelReviewMode()
    {
        if (this.review != null)
        {
            this.StopCoroutine(this.review);
        }
        this.endReview();
    }

    private void endReview()
    {
        this.isInReview = false;
        this.review = null;
        BattleTurnController.getIns().showTacticsPhaseInfo();
    }
}
