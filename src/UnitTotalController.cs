using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Review-phase counter of the troops the player brings (heroes and buildings not counted).
/// </summary>
public class UnitTotalController : MonoBehaviour
{
    public Text totalText;

    public void show(bool isShow)
    {
        this.gameObject.SetActive(isShow);
    }

    public void updateUI()
    {
        int total = 0;
        foreach (UnitV2 unit in BattleTurnController.getIns().myUnits)
        {
            if (unit.isUnit())
            {
                total++;
            }
        }
        this.totalText.text = total.ToString();
    }
}
