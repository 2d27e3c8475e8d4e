/*
 * showSFSHero fills the icon, name and description of a hero's skill, all keyed by heroId. The
 * sprite is looked up by name, so heroId 3 gives IconSkill3.
 */
using UnityEngine;
using UnityEngine.UI;

[DisallowMultipleComponent]
public class UIHeroSkillGroupBinder : MonoBehaviour
{
    [SerializeField]
    private Image skillIcon;
    [SerializeField]
    private Text skillName;
    [SerializeField]
    private Text skillDescription;

    public void showSFSHero(SFSHero sfsHero)
    {
        skillIcon.sprite = AtlasController.instance.iconSkillAtlas.getSpriteByName(string.Format("IconSkill{0}", sfsHero.heroId));
        skillName.text = HeroTitleSkillResolver.resolve(sfsHero.heroId).getText();
        skillDescription.text = HeroDesSkillResolver.resolve(sfsHero.heroId).getText();
    }
}
