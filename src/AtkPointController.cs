/*
 * Opens one info popup for its icon and blocks a second popup until that one closes. Start finds
 * the canvas that showInfoPopup later parents the popup to. showInfoPopup clears showInfo, plays
 * the button sound and instantiates the prefab. It then passes itself to
 * AtkPointInfoPopUp.setPosition; the popup's OnDestroy sets showInfo back to true.
 */
using UnityEngine;

public class AtkPointController : MonoBehaviour
{
    private Canvas canvas;
    public  Transform icon;

    [Header("showInfo")]
    public  GameObject prefabInfoPopup;
    public  bool       showInfo = true;

    void Start()
    {
        canvas = getCanvas(this.gameObject);
    }

    public void showInfoPopup()
    {
        if (showInfo)
        {
            showInfo = false;

            SoundEffectController.spawn0(SoundType.Button, false);
            var          g   = Instantiate(prefabInfoPopup, canvas.transform);
            var          c   = g.GetComponent<AtkPointInfoPopUp>();
            c.setPosition(icon.transform.position, this);

            // Setting both offsets to zero makes the popup's rect match its anchors inside the
            // canvas, and the scale is reset to one.
            g.transform.GetComponent<RectTransform>().offsetMax = Vector3.zero;
            g.transform.GetComponent<RectTransform>().offsetMin = Vector3.zero;
            g.transform.localScale = Vector3.one;
        }
    }

    private Canvas getCanvas(GameObject g)
    {
        if (g.GetComponent<Canvas>() != null)
        {
            return g.GetComponent<Canvas>();
        }
        // Recurses up the parents until a GameObject carries a Canvas; if none does, parent
        // becomes null and this call throws.
        return getCanvas(g.transform.parent.gameObject);
    }

}
