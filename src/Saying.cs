/*
 * Shows a speech bubble that pops in with a 0.2 s rotate-and-scale tween, flipped toward the
 * speaker's side.
 */
using UnityEngine;
using UnityEngine.UI;

public class Saying : MonoBehaviour {
    public Text text;
    public Transform myTransform;
    public bool active = false;

    readonly Vector3 left = new Vector3(-1, 1, 1);
    readonly Vector3 right = Vector3.one;

    void Start() {
        myTransform = transform;
        text = transform.GetChild(0).GetComponent<Text>();
    }

    /// <summary>
    /// Sets the text and mirrors it on the left side so that it still reads forward inside the
    /// flipped bubble. It then collapses the scale to zero and tilts 30 degrees so that the tweens
    /// grow and straighten the bubble, ending a left bubble at x scale -1.
    /// </summary>
    public void say(string _text, ConversationSide iLeft, Vector3 pos) {
        setActive(true);
        active = false;
        text.text = _text;

        myTransform.localScale = iLeft == ConversationSide.left ? left: right;
        text.transform.localScale = iLeft == ConversationSide.left ? left: right;
        myTransform.localScale = Vector3.zero;
        myTransform.localEulerAngles = new Vector3(0, 0, (iLeft == ConversationSide.left ? -30 : 30));

        RectTransform thisRectTransform = myTransform.GetComponent<RectTransform>();
        thisRectTransform.anchoredPosition = new Vector2(pos.x, pos.y);
        iTween.RotateTo(gameObject, iTween.Hash("z", 0f, "time", 0.2f, "easetype", "easeOutBack", "oncomplete", "OnCompleteSay", "oncompletetarget", this.gameObject));
        iTween.ScaleTo(gameObject, iTween.Hash("x", (iLeft == ConversationSide.left ? -1 : 1), "y", 1f, "easetype", "linenear", "time", 0.2f));
    }

    /// <summary>
    /// Called by the RotateTo tween's oncomplete, so active becomes true only after the pop-in
    /// finishes.
    /// </summary>
    public void OnCompleteSay() {
        active = true;
    }

    public void setActive(bool _active) {
        active = _active;
        gameObject.SetActive(active);
    }
}
