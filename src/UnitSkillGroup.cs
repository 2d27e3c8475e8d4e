/*
 * Fills in the name, description and optional icon of a unit's skill. All three are looked up by
 * unit type, so the level part of the assigned id plays no part.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Display a skill of a unit.
/// </summary>
[DisallowMultipleComponent]
public class UnitSkillGroup : MonoBehaviour
{
    [SerializeField] Image skillImage;
    [SerializeField] Text skillNameText;
    [SerializeField] Text skillDescriptionText;

    public int unitIdWithLevel
    {
        set
        {
            var unitType = GameUtils.getUnitType(value);
            // The name lookup uses the type rebuilt with level 0; the icon for type 12 would be
            // named "IconSkill12".
            skillNameText.text = UnitTitleSkillResolver.resolve(GameUtils.createUnitID(unitType, 0)).getText();
            skillDescriptionText.text = UnitDesSkillResolver.resolve(unitType).getText();
            if(skillImage != null)
                skillImage.sprite = AtlasController.instance.iconSkillAtlas.getSpriteByName(string.Format("IconSkill{0}",unitType));
        }
    }
}
