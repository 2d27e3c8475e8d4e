/*
 * Shows a hero's melee attack, ranged attack, health and armor on four attribute lines, and sets
 * the panel title once in Start. lineInfos must hold at least four entries in that order, and the
 * third argument is always null here.
 */
using UnityEngine;
using UnityEngine.UI;

[DisallowMultipleComponent]
public class HeroStatsBehaviour : MonoBehaviour
{
    [SerializeField]
    private Text titleText;

    [SerializeField]
    private UnitAttributeGroup[] lineInfos;

    // Use this for initialization
    void Start()
    {
        titleText.text = new HeroStatsLanguage().getText();
    }

    public void showSFSHero(SFSHero sfsHero)
    {
        lineInfos[0].setAttributeValue(UnitAttribute.PHYSIC_MELEE, sfsHero.heroValue.meleeAtk.ToString(), null);
        lineInfos[1].setAttributeValue(UnitAttribute.PHYSIC_RANGED, sfsHero.heroValue.rangedAtk.ToString(), null);
        lineInfos[2].setAttributeValue(UnitAttribute.UNIT_HEALTH, sfsHero.heroValue.hp.ToString(), null);
        lineInfos[3].setAttributeValue(UnitAttribute.PHYSIC_ARMOR, sfsHero.heroValue.armor.ToString(), null);
    }
}
