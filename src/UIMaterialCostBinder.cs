using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The UI component provide UI for provide widget show the cost and materialId
/// </summary>
/// compare : UIMaterialListCostBinder
/// Link to the UIMaterialListCostBinder , yon can see how this class is used
[DisallowMultipleComponent]
public class UIMaterialCostBinder : MonoBehaviour
{
    [SerializeField]
    private UIMaterialImageBinder uiMaterialImageBinder;

    [SerializeField]
    private Text valueText;

    /// <summary>
    /// Shows "current/required" and turns only the current amount red when it is short, e.g. 3 of 5
    /// shows a red 3, then "/5".
    /// </summary>
    public void setMaterialCost(int materialId, int requireValue, int currentValue)
    {
        this.uiMaterialImageBinder.materialId = materialId;
        string s = currentValue.ToString();
        if (currentValue < requireValue)
        {
            s = string.Format("<color=red>{0}</color>", currentValue);
        }
        this.valueText.text = string.Format("{0}/{1}", s, requireValue);
    }
}
