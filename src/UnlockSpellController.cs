using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// After a won battle: the spell the reward unlocked. Continue closes the battle scene.
/// </summary>
public class UnlockSpellController : MonoBehaviour
{
    public UnitImage unitImage;
    public Button continueButton;

    private void Start()
    {
        this.continueButton.onClick.AddListener(this.onContinue);
    }

    /// <summary>
    /// spellId is the spell type, e.g. 3 for spell 300.
    /// </summary>
    public void setData(int spellId)
    {
        this.unitImage.unitIdWithLevel = spellId * 100;
    }

    private void onContinue()
    {
        BattleTurnController.getIns().closeBattleScene();
        Destroy(this.gameObject);
    }
}
