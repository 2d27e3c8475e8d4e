/*
 * Shows a troop unit's base stats and its runes, where runes can be equipped or taken off. setData
 * reads the unit from RuntimeCenterData.UNIT, spawns its model, shows its name, race and level,
 * fills slots from troopItem.listRuneId, lists the available runes in equipRunePanel, and then
 * calls updateUI. pushRuneList and pullRuneList edit that id list in troopItem and refresh the
 * stats, which add the rune bonuses to the base values.
 */
using Sfs2X.Entities.Data;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class TroopRuneDialog : MonoBehaviour {
    [Header("Rune position")]
    public List<GameObject> slots;

    public GameObject equipRunePanel;

    [Header("Note")]
    public GameObject note;

    public Button back;

    [Header("Right Info")]
    public Image icon_Atk;

    public Image icon_Range;

    public Text text_AtkSize;

    public Text text_RangeSize;

    public Text text_HealthSize;

    public Text text_ArmorSize;

    public Text text_DamBlockSize;

    public Text text_DamMagicBarrierSize;

    public Text text_DamBarrierSize;

    [Header("Top N Left Info")]
    public Text text_UnitName;

    public Text text_UnitType;

    public Text text_UnitLevel;

    public Transform image_Unit;

    [Header("Image")]
    public Image ATK;

    public Image RANGE;

    public TroopItem troopItem;

    private RuneClass _runeClass;

    /// <summary>
    /// Unit record set by setData and read by every updateUI call, so setData has to run first.
    /// </summary>
    private ISFSObject unitJson;

    private int _id;

    /// <summary>
    /// updateUI comes last because it decides whether to show the note from the children that
    /// spawnAvailRunes has just added.
    /// </summary>
    public void setData(int id, RuneClass runeClass)
    {
        _id = id;
        ISFSObject unitData = RuntimeCenterData.UNIT.GetSFSObject(string.Empty + _id);
        int type = UnitManager.getType(id);
        // The model is built from the full unit type and placed under image_Unit, then shown at
        // 1.5 times its size.
        GameObject model = UnitManager.InstantiateUnit(type, "Blue", image_Unit.transform, true);
        model.transform.localScale = Vector3.one * 1.5f;
        _runeClass = runeClass;
        unitJson = unitData;
        text_UnitName.text = unitJson.GetUtfString("name");
        text_UnitType.text = unitJson.GetUtfString("race");
        text_UnitLevel.text = "Lv." + UnitManager.getLv(_id);
        // Type 1 units get the Icon-MMATK and Icon-MRATK sprites on the ATK and RANGE images;
        // other types keep their current sprites.
        if (unitJson.GetInt("type") == 1)
        {
            ATK.sprite = AtlasController.instance.uiAtlas.getSpriteByName("Icon-MMATK");
            RANGE.sprite = AtlasController.instance.uiAtlas.getSpriteByName("Icon-MRATK");
        }
        spawnUsingRunes();
        spawnAvailRunes();
        updateUI();
    }

    private void spawnUsingRunes()
    {
        ISFSArray runes = RuneManager.getUsingRunesByList(_id, _runeClass, troopItem.listRuneId);
        // Slots are filled in order from the equipped list; null entries are skipped. A rune is
        // placed when its uti matches the unit type or its class matches _runeClass.
        for (int i = 0; i < slots.Count; i++)
        {
            ISFSObject rune = runes.GetSFSObject(i);
            if (rune != null)
            {
                GameObject go = slots[i];
                if (UnitManager.getType(_id) == rune.GetInt("uti") || (int)_runeClass == rune.GetInt(GameDefine.Rune.R_CLASS_INT))
                {
                    RuneManager.instantiate(rune, go.transform);
                }
            }
        }
    }

    private void spawnAvailRunes()
    {
        ISFSArray runes = RuneManager.getAvailableRunesByList(_id, _runeClass, troopItem.listRuneId);
        // Runs in reverse, so the panel's child order is the reverse of the list.
        for (int i = runes.Count - 1; i >= 0; i--)
        {
            ISFSObject rune = runes.GetSFSObject(i);
            if (UnitManager.getType(_id) == rune.GetInt("uti") || (int)_runeClass == rune.GetInt(GameDefine.Rune.R_CLASS_INT))
            {
                RuneManager.instantiate(rune, equipRunePanel.transform);
            }
        }
    }

    /// <summary>
    /// A row is hidden when neither its base nor its bonus is positive. A zero bonus shows just the
    /// base, for example "80"; otherwise the bonus is appended in colour, as in "80 +8".
    /// </summary>
    private void setData2Text(Text component, int size, float bonus)
    {
        if (size <= 0 && bonus <= 0f)
        {
            component.transform.parent.gameObject.SetActive(false);
        }
        else
        {
            component.transform.parent.gameObject.SetActive(true);
            if (bonus == 0f)
            {
                component.text = $"{size}";
            }
            else
            {
                component.text = string.Format("{0} <color=#00D1FFFF>+{1}</color>", size, bonus);
            }
        }
    }

    /// <summary>
    /// Adding an id that is already listed changes nothing and skips the refresh.
    /// </summary>
    public void pushRuneList(string runeId)
    {
        if (!troopItem.listRuneId.Contains(runeId))
        {
            troopItem.listRuneId.Add(runeId);
            updateUI();
        }
    }

    /// <summary>
    /// Removes the id only when it is present, then recomputes the stats.
    /// </summary>
    public void pullRuneList(string runeId)
    {
        if (troopItem.listRuneId.Contains(runeId))
        {
            troopItem.listRuneId.Remove(runeId);
            updateUI();
        }
    }

    private void updateUI()
    {
        int atk = unitJson.GetInt("melee_atk");
        int rangeAtk = unitJson.GetInt("ranged_atk");
        int health = unitJson.GetInt("hp");
        int armor = unitJson.GetInt("armor");
        int magicBarrier = 0;
        int blockDam = 0;
        int magBarrDam = 0;
        // A missing optional key leaves its base at 0.
        if (unitJson.ContainsKey("damage_barrier"))
        {
            magicBarrier = unitJson.GetInt("damage_barrier");
        }
        if (unitJson.ContainsKey("damage_block"))
        {
            blockDam = unitJson.GetInt("damage_block");
        }
        if (unitJson.ContainsKey("magic_damage_barrier"))
        {
            magBarrDam = unitJson.GetInt("magic_damage_barrier");
        }
        float sumAtk = 0f;
        float sumRangeAtk = 0f;
        float sumHealth = 0f;
        float sumArmor = 0f;
        float sumMagicBarrier = 0f;
        float sumBlockDam = 0f;
        float sumMagBarrDam = 0f;
        ISFSArray runes = RuneManager.getUsingRunesByList(_id, _runeClass, troopItem.listRuneId);
        for (int i = runes.Count - 1; i >= 0; i--)
        {
            ISFSObject rune = runes.GetSFSObject(i);
            ISFSObject stat = RuneManager.getPercentStatsFromRunes(rune);
            // Health scales by fraction: hp 200 with a 0.25 rune adds 50. Armor and the magical
            // damage barrier sums add each rune's percent value directly, without scaling.
            sumArmor += stat.GetFloat("armor_percent");
            sumAtk += atk * stat.GetFloat("melee_atk_percent");
            sumRangeAtk += rangeAtk * stat.GetFloat("ranged_atk_percent");
            sumMagicBarrier += magicBarrier * stat.GetFloat("magic_damage_resistance_percent");
            sumHealth += health * stat.GetFloat("hp_percent");
            sumMagBarrDam += stat.GetFloat("magical_damage_barrier_percent");
            // The cast to int drops each rune's fractional block bonus: 25 at 0.1 adds 2.
            sumBlockDam += (int)((float)blockDam * stat.GetFloat("damage_block_percent"));
        }
        setData2Text(text_AtkSize, atk, sumAtk);
        setData2Text(text_RangeSize, rangeAtk, sumRangeAtk);
        setData2Text(text_HealthSize, health, sumHealth);
        setData2Text(text_ArmorSize, armor, sumArmor);
        setData2Text(text_DamBlockSize, blockDam, sumBlockDam);
        setData2Text(text_DamBarrierSize, magicBarrier, sumMagicBarrier);
        setData2Text(text_DamMagicBarrierSize, magBarrDam, sumMagBarrDam);
        // The note is visible only when equipRunePanel holds no children.
        if (equipRunePanel.transform.childCount > 0)
        {
            note.SetActive(false);
        }
        else
        {
            note.SetActive(true);
        }
    }
}
