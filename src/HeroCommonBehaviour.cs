/*
 * Shows a hero's image and, when the optional fields are wired, its name and power value. The name
 * binder and the power title are each checked for null. The power value text is written whenever
 * the power title exists, so both power texts must be assigned together.
 */
using UnityEngine;
using UnityEngine.UI;

[DisallowMultipleComponent]
public class HeroCommonBehaviour : MonoBehaviour
{
    [SerializeField]
    private UIHeroImageBinder heroImage;
    [SerializeField]
    private UIHeroNameTextBinder heroNameText;
    [SerializeField]
    private Text heroPowerTitleText;
    [SerializeField]
    private Text heroPowerValueText;

    public void showSFSHero(SFSHero sfsHero)
    {
        heroImage.sfsHero = sfsHero;
        if (heroNameText != null)
        {
            heroNameText.heroId = sfsHero.heroId;
        }

        if (heroPowerTitleText != null)
        {
            heroPowerTitleText.text = new HeroPowerLanguage().getText();
            heroPowerValueText.text = sfsHero.heroValue.power.ToString();
        }
    }
}
