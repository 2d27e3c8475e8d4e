/*
 * Fills its text from BuilderInfoLanguage at a position set by setPosition, and sets
 * UserBuilderController.showInfo back to true when destroyed.
 */
using UnityEngine;
using UnityEngine.UI;

public class BuilderInfoPopup : MonoBehaviour
{
    private UserBuilderController ubc;

    public Transform content;
    public Text      text;

    void Start()
    {
        // Start reads ubc, so setPosition must run before it. When hasBuilder is false, the text
        // shows "0" and ubc.timer is never read.
        string time = SmartFoxConnection.hasBuilder ? GameUtils.formatCountDown(ubc.timer.remainTime) : "0";
        text.text = new BuilderInfoLanguage(time).getText();
    }

    void OnDestroy()
    {
        if (ubc != null)
        {
            ubc.showInfo = true;
        }
    }

    public void setPosition(Vector3 v, UserBuilderController ubc)
    {
        this.ubc   = ubc;
        content.transform.position = v;
    }
}
