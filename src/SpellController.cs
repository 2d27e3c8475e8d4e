using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The spell bar: one button per spell type (GameDesign order, Lightning in slot 1), the mana left
/// and the selected spell.
/// </summary>
public class SpellController : MonoBehaviour
{
    public Spell[] spells;
    public Text manaText;
    [HideInInspector]
    public Spell selectedSpell;

    private BattleTurnController battleController
    {
        get { return BattleTurnController.getIns(); }
    }

    public int spell_capacity
    {
        get { return this.battleController.battleDataAdapter.spellMana; }
    }

    /// <summary>
    /// Each button takes the player's spell of its type from the battle data, or none.
    /// </summary>
    public void init()
    {
        int[] spellIds = this.battleController.battleDataAdapter.spellIDArray;
        for (int i = 0; i < this.spells.Length; i++)
        {
            int spellId = 0;
            if (spellIds != null)
            {
                for (int j = 0; j < spellIds.Length; j++)
                {
                    if (UnitManager.getType(spellIds[j]) == (int)this.spells[i].spellType)
                    {
                        spellId = spellIds[j];
                    }
                }
            }
            this.spells[i].setData(spellId);
        }
        this.selectedSpell = null;
        this.updateUI();
    }

    public void updateUI()
    {
        this.manaText.text = this.spell_capacity.ToString();
    }

    public Spell getSpellById(int spellId)
    {
        for (int i = 0; i < this.spells.Length; i++)
        {
            if (this.spells[i].spellId == spellId)
            {
                return this.spells[i];
            }
        }
        return null;
    }

    public void setSelected(Spell spell)
    {
        this.selectedSpell = spell;
        for (int i = 0; i < this.spells.Length; i++)
        {
            this.spells[i].setSelected(this.spells[i] == spell);
        }
        this.battleController.selectSpell(spell);
    }

    public void unSelectedAll()
    {
        this.setSelected(null);
    }
}
