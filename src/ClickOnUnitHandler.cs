using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Tap on a unit before the fight: in the spell phase it casts the selected spell on it; in review
/// it shows the unit's info and, for the player's units, the swap menu and the bullseyes.
/// </summary>
public class ClickOnUnitHandler : MonoBehaviour, IPointerClickHandler
{
    public UnitV2 unit;

    public void OnPointerClick(PointerEventData eventData)
    {
        BattleTurnController battleController = BattleTurnController.getIns();
        if (battleController.battleStep == BattleStep.UseSpell)
        {
            Spell spell = battleController.spellController.selectedSpell;
            if (spell != null)
            {
                spell.use(this.unit);
            }
        }
        else if (battleController.battleStep == BattleStep.UserReview)
        {
            BattleScoutUnitInfoController.getIns().showUnitInfo(this.unit);
            if (this.unit.isMyUnit)
            {
                battleController.userSelectUnit(this.unit, string.Empty);
                battleController.showBullseyeOnUnit(this.unit);
            }
        }
    }
}
