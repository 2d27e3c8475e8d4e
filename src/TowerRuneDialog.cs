/*
 * Shows a tower's base stats and its runes in a dialog, where runes can be equipped or taken off.
 * setData loads the tower's record from RuntimeCenterData.TOWER and builds its model. It then
 * places the runes already in towerItem.listRuneId into slots, lists the runes RuneManager reports
 * as available in equipRunePanel, and calls updateUI. pushRuneList and pullRuneList change that
 * shared id list and recompute the stat texts.
 */
using Sfs2X.Entities.Data;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class TowerRuneDialog : MonoBehaviour {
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

    public List<GameObject> prefab_GateItem;

    public TowerItem towerItem;

    private RuneClass _runeClass;

    /// <summary>
    /// Tower record loaded by setData; updateUI reads base stats from it, so setData must run
    /// before pushRuneList or pullRuneList.
    /// </summary>
    private ISFSObject unitJson;

    private int _id;

    /// <summary>
    /// spawnAvailRunes runs before updateUI so the note check at the end sees the runes just added
    /// to the panel.
    /// </summary>
    public void setData(int id, RuneClass runeClass)
    {
        _id = id;
        _runeClass = runeClass;
        ISFSObject towerData = RuntimeCenterData.TOWER.GetSFSObject(string.Empty + _id);
        // The last digit of the type picks the prefab, counted from one: type 23 gives 3 - 1 = 2,
        // the third entry of prefab_GateItem.
        int index = UnitManager.getType(id) % 10 - 1;
        GameObject model = Object.Instantiate(prefab_GateItem[index]);
        model.transform.SetParent(image_Unit.transform, false);
        model.transform.localScale = Vector3.one * 2f;
        model.GetComponent<RectTransform>().pivot = new Vector3(0f, 0.5f, 0f);
        _runeClass = runeClass;
        unitJson = towerData;
        text_UnitName.text = unitJson.GetUtfString("name");
        text_UnitType.gameObject.SetActive(false);
        text_UnitLevel.text = "Lv." + UnitManager.getLv(_id);
        // Only type 1 swaps in the Icon-MMATK and Icon-MRATK sprites; other types keep the sprites
        // already on the images.
        if (unitJson.GetInt("type") == 1)
        {
            icon_Atk.sprite = AtlasController.instance.uiAtlas.getSpriteByName("Icon-MMATK");
            icon_Range.sprite = AtlasController.instance.uiAtlas.getSpriteByName("Icon-MRATK");
        }
        spawnUsingRunes();
        spawnAvailRunes();
        updateUI();
    }

    private void spawnUsingRunes()
    {
        ISFSArray runes = RuneManager.getUsingRunesByList(_id, _runeClass, towerItem.listRuneId);
        // Slot i gets the i-th equipped rune, and a null entry leaves that slot empty. A rune is
        // placed only if its uti equals the unit's type or its class matches _runeClass.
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
        ISFSArray runes = RuneManager.getAvailableRunesByList(_id, _runeClass, towerItem.listRuneId);
        // Walks from last to first, so the last listed rune becomes the panel's first child; it
        // uses the same type-or-class filter as the slots.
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
    /// Hides the stat's parent row when both base and bonus are zero or less. Otherwise it shows
    /// the base alone, or the base plus the bonus in coloured rich text: size 120 and bonus 12.5
    /// give "120 +12.5" with the bonus tinted.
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
    /// Ids are stored once; a duplicate is ignored and triggers no refresh.
    /// </summary>
    public void pushRuneList(string runeId)
    {
        if (!towerItem.listRuneId.Contains(runeId))
        {
            towerItem.listRuneId.Add(runeId);
            updateUI();
        }
    }

    public void pullRuneList(string runeId)
    {
        if (towerItem.listRuneId.Contains(runeId))
        {
            towerItem.listRuneId.Remove(runeId);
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
        // These keys are optional. A missing key stays 0, so its row is hidden unless runes add a
        // positive bonus.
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
        ISFSArray runes = RuneManager.getUsingRunesByList(_id, _runeClass, towerItem.listRuneId);
        for (int i = runes.Count - 1; i >= 0; i--)
        {
            ISFSObject rune = runes.GetSFSObject(i);
            ISFSObject stat = RuneManager.getPercentStatsFromRunes(rune);
            // Attack, range attack, hp and damage barrier bonuses scale the base by the rune's
            // fraction: atk 100 with runes of 0.1 and 0.05 gives sumAtk 15. Armor and magical
            // damage barrier add the raw percent value.
            sumArmor += stat.GetFloat("armor_percent");
            sumAtk += atk * stat.GetFloat("melee_atk_percent");
            sumRangeAtk += rangeAtk * stat.GetFloat("ranged_atk_percent");
            sumMagicBarrier += magicBarrier * stat.GetFloat("magic_damage_resistance_percent");
            sumHealth += health * stat.GetFloat("hp_percent");
            sumMagBarrDam += stat.GetFloat("magical_damage_barrier_percent");
            // Each rune's block bonus is cut to a whole number before it is added: block 25 at 0.1
            // adds 2, not 2.5.
            sumBlockDam += (int)((float)blockDam * stat.GetFloat("damage_block_percent"));
        }
        setData2Text(text_AtkSize, atk, sumAtk);
        setData2Text(text_RangeSize, rangeAtk, sumRangeAtk);
        setData2Text(text_HealthSize, health, sumHealth);
        setData2Text(text_ArmorSize, armor, sumArmor);
        setData2Text(text_DamBlockSize, blockDam, sumBlockDam);
        setData2Text(text_DamBarrierSize, magicBarrier, sumMagicBarrier);
        setData2Text(text_DamMagicBarrierSize, magBarrDam, sumMagBarrDam);
        // The note shows only while the available-runes panel has no children.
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
