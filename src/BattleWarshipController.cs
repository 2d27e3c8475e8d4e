using Sfs2X.Entities.Data;
using UnityEngine;

/// <summary>
/// A warship (60x) or camp (15x) of the player shown behind its army type before the fight. A tap
/// on one of its units opens the swap menu with the player's troops or heroes of that type.
/// </summary>
public class BattleWarshipController : MonoBehaviour
{
    public ArmyType armyType;
    public ISFSObject buildingData;

    private BattleTurnController battleController
    {
        get { return BattleTurnController.getIns(); }
    }

    public void init()
    {
        this.armyType = ArmyType.None;
    }

    /// <summary>
    /// The last digit of the building id is the army type: 602 carries skirmishers.
    /// </summary>
    public void setBuildingData(ISFSObject buildingData)
    {
        this.buildingData = buildingData;
        this.armyType = UnitManager.cast2ArmyTypeFromInt(buildingData.GetInt("bi") % 10);
    }

    public void layout()
    {
        Vector3 anchor = this.battleController.getArmyAnchor(this.battleController.playerSide);
        float x = WarShipController.getIns().getWarshipXPos(this.armyType);
        anchor.x += this.battleController.playerSide == UnitSide.Left ? -x : x;
        this.transform.position = anchor;
        this.gameObject.SetActive(true);
    }

    public void setData2UnitMenu(string eventName, UnitV2 unit)
    {
        IBattleAdapter adapter = this.battleController.battleDataAdapter;
        ISFSObject units = this.armyType == ArmyType.Infantry ? adapter.playerInfantry
            : this.armyType == ArmyType.Skirmisher ? adapter.playerSkirmisher
            : this.armyType == ArmyType.Supporter ? adapter.playerSupporter : adapter.playerCavalry;
        this.showMenu(eventName, units, UnitMenuController.UnitMenuType.unit, unit);
    }

    public void setData2HeroMenu(string eventName, UnitV2 unit)
    {
        IBattleAdapter adapter = this.battleController.battleDataAdapter;
        ISFSObject heroes = this.armyType == ArmyType.Infantry ? adapter.playerInfantryHeroes
            : this.armyType == ArmyType.Skirmisher ? adapter.playerSkirmisherHeroes
            : this.armyType == ArmyType.Supporter ? adapter.playerSupporterHeroes : adapter.playerCavalryHeroes;
        this.showMenu(eventName, heroes, UnitMenuController.UnitMenuType.hero, unit);
    }

    private void showMenu(string eventName, ISFSObject data, UnitMenuController.UnitMenuType menuType, UnitV2 unit)
    {
        Vector3 position = unit.myTransform.position;
        position.y += 0.75f;
        UnitMenuController.getIns().setPosition(position);
        UnitMenuController.getIns().setData(eventName, data, this.armyType, (int)this.battleController.battleType, menuType, unit);
    }
}
