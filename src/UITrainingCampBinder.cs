/*
 * Fills a training-camp stage panel and decides whether it can be attacked. Assigning
 * trainingCampValue writes the stage, name, reward, stars, progress and requirement text into
 * whichever UI fields are set. It then compares the level of userBuildings[11] with the camp's
 * hqLevelRequire. If the level is high enough, the unlock event fires, and at exactly three
 * finishes the clear event fires too; otherwise the locked event fires.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

[DisallowMultipleComponent]
public class UITrainingCampBinder : MonoBehaviour
{
    [SerializeField]
    private Text stageText;
    [SerializeField]
    private Text trainingCampNameText;
    [SerializeField]
    private StarImageList starImageList;
    [SerializeField]
    private Text progressText;
    [SerializeField]
    private Text castleRequireText;
    [SerializeField]
    private Text rewardText;

    public bool canAttack { get; private set; }
    [SerializeField]
    private OnPuzzleUnlock onPuzzleUnlock = new OnPuzzleUnlock();
    [SerializeField]
    private OnPuzzleLocked onPuzzleLocked = new OnPuzzleLocked();
    [SerializeField]
    private OnPuzzleClear onPuzzleClear = new OnPuzzleClear();

    public MTrainingCamp.TrainingCampValue trainingCampValue
    {
        set
        {
            if (stageText != null)
            {
                stageText.text = string.Format("{0} {1}", new StageLanguage().getText(), value.stage);
            }
            if (trainingCampNameText != null) {
                trainingCampNameText.text = value.mTrainingCamp.name;
            }
            if (rewardText != null)
            {
                // Three finishes is the cap: 0 to 2 shows the puzzle's diamond reward, and 3 or
                // more shows "Clear".
                if (value.finishCount < 3)
                {
                    rewardText.text= value.puzzle.rewardObj.diamond.ToString();
                }
                else
                {
                    rewardText.text = "Clear";
                }
            }
            if (starImageList != null)
            {
                starImageList.lightStarCount = value.finishCount;
            }
            if (progressText != null)
            {
                // Progress is always shown out of 3, so 2 finishes shows "2/3".
                progressText.text = string.Format("{0}/3", value.finishCount);
            }
            if(castleRequireText != null)
            {
                castleRequireText.text = new CastleRequiredLanguage(value.mTrainingCamp.hqLevelRequire).getText();
            }

            // This runs even when every Text field is unassigned, so the access check and events
            // happen on every assignment.
            int playerCastleLevel = SmartFoxConnection.getIns().userBuildings[11].buildingLevel;
            bool isPlayerAbleToAccess = playerCastleLevel >= value.mTrainingCamp.hqLevelRequire;

            // Events fire on every assignment, not only when something changes, so listeners must
            // tolerate repeats.
            if (isPlayerAbleToAccess)
            {
                onPuzzleUnlock.Invoke();
                if (value.finishCount == 3)
                {
                    onPuzzleClear.Invoke();
                }
            }
            else
            {
                onPuzzleLocked.Invoke();
            }

            // With a requirement of 5, a level of 6 and 2 finishes give true; 3 finishes, or a
            // level of 4, give false.
            canAttack = isPlayerAbleToAccess && value.finishCount < 3;
        }
    }

    /// <summary>
    /// Serializable, so the three events can be wired in the inspector.
    /// </summary>
    [System.Serializable]
    public class OnPuzzleUnlock : UnityEvent { }
    [System.Serializable]
    public class OnPuzzleLocked : UnityEvent { }
    [System.Serializable]
    public class OnPuzzleClear : UnityEvent { }
}
