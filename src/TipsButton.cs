/*
 * Controls the button that opens the tips dialog. checkBattleData shows the button only when the
 * battle supplies tip ids, and records a puzzle id for training-ground battles. show passes the
 * stored ids and puzzle id to TipsDialog.
 */
using UnityEngine;

public class TipsButton : MonoBehaviour {
    public int puzzleId;  //这个在练习场界面才会有用的，用于查询视频教程
    private int[] tips_id;
    private static TipsButton ins;

    public static TipsButton instance { get { return ins; } }

    /// <summary>
    /// Each enable overwrites the static reference, so instance points at whichever button was
    /// enabled last.
    /// </summary>
    void OnEnable() {
        ins = this;
    }

    public void checkBattleData(IBattleAdapter adapter) {
        // A null or empty tips array hides the button and leaves tips_id from earlier calls
        // untouched.
        if (adapter.tips_id != null && adapter.tips_id.Length>0) {
            tips_id = adapter.tips_id;

            gameObject.SetActive(true);
            if (adapter.battleType == BattleType.TrainingGround) {
                // This branch casts the adapter to TrainingGroundBattleAdapter; every other battle
                // type resets puzzleId to 0.
                TrainingGroundBattleAdapter ga = adapter as TrainingGroundBattleAdapter;
                puzzleId = ga.trainingId;
            }
            else {
                puzzleId = 0;
            }
        } else {
            gameObject.SetActive(false);
        }
    }

    public void show() {
        if (puzzleId != 0)
            TipsDialog.show(OverlayCanvasController.getIns().transform, this.tips_id, puzzleId);
        else
            TipsDialog.show(OverlayCanvasController.getIns().transform, this.tips_id, 0);
    }

}
