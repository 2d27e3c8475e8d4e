using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// After a won battle: the unit the reward unlocked. Continue closes the battle scene.
/// </summary>
public class UnlockUnitController : MonoBehaviour
{
    public UnitImage unitImage;
    public Text nameText;
    public Button continueButton;

    private void Start()
    {
        this.continueButton.onClick.AddListener(this.onContinue);
    }

    public void setData(int unitId)
    {
        this.unitImage.unitIdWithLevel = unitId;
        this.nameText.text = UnitNameResolver.resolve(UnitManager.getType(unitId) * 100).getText();
    }

    private void onContinue()
    {
        BattleTurnController.getIns().closeBattleScene();
        Destroy(this.gameObject);
    }
}
