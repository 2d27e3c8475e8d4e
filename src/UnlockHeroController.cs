using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// After a won battle: the hero the reward unlocked. Continue closes the battle scene.
/// </summary>
public class UnlockHeroController : MonoBehaviour
{
    public UnitHeadImage headImage;
    public Text nameText;
    public Button continueButton;

    private void Start()
    {
        this.continueButton.onClick.AddListener(this.onContinue);
    }

    public void setData(int heroId)
    {
        this.headImage.unitId = heroId;
        this.nameText.text = HeroNameResolver.resolve(heroId).getText();
    }

    private void onContinue()
    {
        BattleTurnController.getIns().closeBattleScene();
        Destroy(this.gameObject);
    }
}
