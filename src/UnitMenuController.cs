/*
 * Shows a menu of one button per key in the given data. Each button carries an id, and the button
 * matching the tapped unit's current id is marked. setData stores all its arguments so that
 * refreshData can rebuild the same menu later. A tap on a different id is routed by menu type to
 * the BattleTurnController change method for troops, heroes, gates or towers. A single instance is
 * reached through getIns, which falls back to loading the prefab.
 */
using System.Collections.Generic;
using Sfs2X.Entities.Data;
using UnityEngine;

/// <summary>
/// The review-phase menu over a tapped unit of the player: one head button per troop, hero, gate or
/// tower the player could field there. A tap swaps the unit through BattleTurnController.
/// </summary>
public class UnitMenuController : MonoBehaviour
{
    public enum UnitMenuType
    {
        unit,
        hero,
        gate,
        tower
    }

    private static UnitMenuController ins;

    /// <summary>
    /// The scene's instance; without one, it is made from its prefab.
    /// </summary>
    public static UnitMenuController getIns()
    {
        // Instantiating the prefab runs its Awake, which already sets ins. The assignment here
        // only repeats it.
        if (ins == null)
        {
            ins = GameObject.Instantiate(Resources.Load<GameObject>("Prefabs/battle/UI/UnitMenu")).GetComponent<UnitMenuController>();
        }
        return ins;
    }

    [Header("GameDesign. Nút mẫu và nơi chứa.")]
    public UnitMenuButton buttonTemplate;
    public Transform content;

    [HideInInspector]
    public int selectedUnitId;

    private List<UnitMenuButton> buttons = new List<UnitMenuButton>();
    private string eventName;
    private ISFSObject data;
    private ArmyType armyType;
    private int battleType;
    private UnitMenuType menuType;
    private UnitV2 unit;

    private void Awake()
    {
        ins = this;
    }

    public void show(bool isShow)
    {
        this.gameObject.SetActive(isShow);
    }

    public void setPosition(Vector3 position)
    {
        this.transform.position = position;
    }

    /// <summary>
    /// data is keyed by the ids offered (unit id to count for troops).
    /// </summary>
    public void setData(string eventName, ISFSObject data, ArmyType armyType, int battleType, UnitMenuType menuType, UnitV2 unit)
    {
        this.eventName = eventName;
        this.data = data;
        this.armyType = armyType;
        this.battleType = battleType;
        this.menuType = menuType;
        this.unit = unit;
        // The tapped unit's current id is the starting selection, and taps on it are ignored.
        this.selectedUnitId = unit.unitId;

        // Old buttons are destroyed first, so each call rebuilds the menu instead of appending to
        // it.
        for (int i = 0; i < this.buttons.Count; i++)
        {
            GameObject.Destroy(this.buttons[i].gameObject);
        }
        this.buttons.Clear();

        // Null data produces an empty menu that is still shown.
        string[] keys = data != null ? data.GetKeys() : new string[0];
        for (int i = 0; i < keys.Length; i++)
        {
            UnitMenuButton button = GameObject.Instantiate(this.buttonTemplate.gameObject, this.content).GetComponent<UnitMenuButton>();
            button.gameObject.SetActive(true);
            // Keys are ids as strings, for example "2305". A key that is not numeric makes
            // int.Parse throw.
            button.unitId = int.Parse(keys[i]);
            button.isSelected = button.unitId == this.selectedUnitId;
            button.onClick.AddListener(this.onClickUnit);
            this.buttons.Add(button);
        }
        this.show(true);
    }

    /// <summary>
    /// Does nothing before the first setData, while unit is still null.
    /// </summary>
    public void refreshData()
    {
        if (this.unit != null)
        {
            this.setData(this.eventName, this.data, this.armyType, this.battleType, this.menuType, this.unit);
        }
    }

    public UnitMenuButton getUnitMenuButtonByUnitId(int unitId)
    {
        return this.buttons.Find(b => b.unitId == unitId);
    }

    private void onClickUnit(int unitId)
    {
        // selectedUnitId is not updated after a change, so only refreshData or setData moves the
        // selection.
        if (unitId == this.selectedUnitId)
        {
            return;
        }
        BattleTurnController battleController = BattleTurnController.getIns();
        switch (this.menuType)
        {
            case UnitMenuType.unit:
                // Troops also pass their count, looked up in data under the chosen id.
                battleController.changeTroop(this.unit.unitId, unitId, this.data.GetInt(unitId.ToString()));
                break;
            case UnitMenuType.hero:
                battleController.changeHero(this.unit.unitId, unitId);
                break;
            case UnitMenuType.gate:
                // Gates and towers are swapped by the new id alone, without the current unit.
                battleController.changeGate(unitId);
                break;
            case UnitMenuType.tower:
                battleController.changeTower(unitId);
                break;
        }
    }
}
