/*
 * Shows the boost description at a given position. When destroyed, it sets the
 * BoostBonusRewardController's showInfo back to true so the controller can open another popup.
 */
using UnityEngine;
using UnityEngine.UI;

public class BoostRewardInfoPopup : MonoBehaviour
{
    private BoostBonusRewardController BC;

    public Transform content;
    public Text      text;

    void Start()
    {
        text.text = new BoostRewardInfoLanguage().getText();
    }

    void OnDestroy()
    {
        if (BC != null)
        {
            BC.showInfo = true;
        }
    }

    public void setPosition(Vector3 v, BoostBonusRewardController bc)
    {
        BC             = bc;
        content.transform.position = v;
    }
}
