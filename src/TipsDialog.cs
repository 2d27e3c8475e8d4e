/*
 * Opens a tips dialog for a set of tip ids. The static show method loads and instantiates the
 * prefab, parents it, then fills it through setData. setData fetches each tip synchronously with
 * GetTipTask and adds one TipItem row under content for every tip fetched without error. The
 * YouTube panel is shown only when a nonzero puzzle id is given.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class TipsDialog : BaseDialog {
    public const string PREFAB_PATH = "Prefabs/Dialogs/TipsDialog/TipsDialog";

    public Text titleText;

    public GameObject youtubePanel;

    public ContentSizeFitter sizeFitter;

    public TrainningYoutubeController youtubeButton;

    public Transform content;

    public GameObject item;

    /// <summary>
    /// Holds only the tasks that finished without error, in the order of the given ids.
    /// </summary>
    private List<GetTipTask> list;

    private void setData (int[] tipsId) {
        list = new List<GetTipTask> ();
        GetTipTask task = null;
        for (int i = 0; i < tipsId.Length; i++) {
            task = new GetTipTask (tipsId [i]);
            task.exe ();
            // A failed tip is skipped silently, so the dialog can end up with fewer rows than ids,
            // or with none.
            if (!task.isError) {
                list.Add (task);
                spawnItem (task);
            }
        }
        titleText.text = new TipTitleLanguage ().getText ();
    }

    private TipItem spawnItem (GetTipTask task) {
        GameObject clone = Instantiate (item);
        // Passing false keeps the prefab's local layout values instead of preserving its world
        // position under the new parent.
        clone.transform.SetParent (content, false);
        TipItem script = clone.GetComponent<TipItem> ();
        script.setData (task);
        return script;
    }

    public static TipsDialog show (Transform parent, int[] tipsID, int puzzleId = 0) {
        // An empty id array returns null without loading the prefab, so callers must check the
        // result.
        if (tipsID.Length > 0) {
            GameObject prefab = Resources.Load<GameObject> (PREFAB_PATH);
            GameObject clone = Instantiate (prefab);

            new SetParentJob (clone.transform, parent).exe ();

            TipsDialog script = clone.GetComponent<TipsDialog> ();
            script.setData (tipsID);

            // Zero means no puzzle, so the panel is hidden. Any other id is passed on to the
            // YouTube button.
            if (puzzleId == 0) {
                script.youtubePanel.SetActive (false);
            } else {
                script.youtubePanel.SetActive (true);
                script.youtubeButton.setPuzzleId (puzzleId);
            }

            return script;
        } else {
            return null;
        }
    }
}
