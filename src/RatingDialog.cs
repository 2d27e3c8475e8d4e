/*
 * Loads the rating dialog prefab from Resources and places an instance under the overlay canvas.
 * It returns its component to the caller. ratingGame opens the game's store page through a market
 * URL and then removes the dialog.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class RatingDialog : MonoBehaviour
{
    public static RatingDialog show()
    {
        String name = "Prefabs/Dialogs/RatingDialog/RatingDialog";
        GameObject resources = Resources.Load<GameObject>(name);
        GameObject ins = UnityEngine.Object.Instantiate(resources);
        new SetParentJob(ins.transform, OverlayCanvasController.getIns().transform).exe();
        RatingDialog rd = ins.GetComponent<RatingDialog>();
        return rd;
    }

    public void ratingGame()
    {
        Application.OpenURL("market://details?id=com.example.risingwarriors");
        Destroy(gameObject);
    }
}
