using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A spell button of the spell phase. Selected, it is cast on the unit the player taps: Blessing on
/// the player's own units (+atk% health), Lightning on enemies (atk as magic damage). Each cast
/// costs spellCost mana and is recorded for the replay.
/// </summary>
public class Spell : MonoBehaviour
{
    public SpellType spellType;
    [Header("GameDesign. Mana cost.")]
    public int spellCost = 1;
    [Header("Spell id with level; 0 when the player has none of this type.")]
    public int spellId;
    public Button button;
    public GameObject selectedObject;

    protected int atk;

    protected BattleTurnController battleController
    {
        get { return BattleTurnController.getIns(); }
    }

    private void Start()
    {
        this.button.onClick.AddListener(this.onClick);
    }

    public void setData(int spellId)
    {
        this.spellId = spellId;
        this.atk = spellId > 0 ? new MSpell(RuntimeCenterData.SPELL.GetSFSObject(spellId.ToString())).atk : 0;
        this.button.interactable = spellId > 0;
        this.setSelected(false);
    }

    public void setSelected(bool isSelected)
    {
        this.selectedObject.SetActive(isSelected);
    }

    private void onClick()
    {
        SpellController controller = this.battleController.spellController;
        if (controller.selectedSpell == this)
        {
            controller.unSelectedAll();
        }
        else
        {
            controller.setSelected(this);
        }
    }

    /// <summary>
    /// Spends the mana and records the cast; false (with the notice) when mana is short.
    /// </summary>
    protected bool spend(Vector3 position)
    {
        if (this.spellCost > this.battleController.spellController.spell_capacity)
        {
            new NotEnoughManaNotifycationAdapter().show();
            return false;
        }
        this.battleController.battleDataAdapter.addMana(-this.spellCost);
        this.battleController.battleDataAdapter.addSpellAction(this.spellId, position);
        this.battleController.spellController.updateUI();
        return true;
    }

    public virtual void use(UnitV2 target)
    {
        if (target == null || target.isDie())
        {
            return;
        }
        bool isMyUnit = target.unitSide == this.battleController.playerSide;
        if (this.spellType == SpellType.Blessing && !isMyUnit)
        {
            new CannotUseSpellOnEnemyNotifycationAdapter().show();
            return;
        }
        if (this.spellType == SpellType.Lightning && isMyUnit)
        {
            new CannotUseSpellOnFriendNotifycationAdapter().show();
            return;
        }
        if (!this.spend(target.myTransform.position))
        {
            return;
        }

        if (this.spellType == SpellType.Blessing)
        {
            float bonus = target.initHealth * this.atk / 100f;
            target.initHealth += bonus;
            target.addHP(bonus);
            target.addFX(FXType.DefendUp);
        }
        else
        {
            SoundEffectController.spawn0(SoundType.Thunder, false);
            DamageCalculator.getIns().makeDamage(this.atk, UnityType.Magic, target, null, AttackType.Ranged, false);
        }
    }
}
