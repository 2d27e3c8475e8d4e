/// <summary>
/// One entry of the round: an army type, played as its fury turn or its normal turn.
/// </summary>
[System.Serializable]
public class TurnObject
{
    public ArmyType armyType;
    public bool isFuryTurn;

    public TurnObject(ArmyType armyType, bool isFuryTurn)
    {
        this.armyType = armyType;
        this.isFuryTurn = isFuryTurn;
    }

    /// <summary>
    /// Units of the turn's army type act. In a fury turn only heroes do, since UnitV2.notifyTurn runs
    /// Fury skills for heroes only and any other unit would never report out of skill.
    /// </summary>
    public bool isMyTurn(UnitV2 unit)
    {
        return unit.armyType == this.armyType && (!this.isFuryTurn || unit.isHero());
    }

    /// <summary>
    /// Infantry and cavalry walk up to their targets, so the cameras follow the attackers.
    /// </summary>
    public bool isMeleeTurn()
    {
        return this.armyType == ArmyType.Infantry || this.armyType == ArmyType.Cavalry;
    }

    public bool isBuildingTurn()
    {
        return this.armyType == ArmyType.Building;
    }
}
