using Sfs2X.Entities.Data;

/// <summary>
/// Battle skill of the steel gate, the base of the other gate skills: it always acts, drawing
/// missiles that fly over it with a chance of blockRate.
/// </summary>
public class Gate_161 : Skill
{
	public float blockRate;

	public override void init()
	{
		base.init();
		this.skillType = SkillType.Always;
	}

	public override void setUnitData(ISFSObject unitData)
	{
		base.setUnitData(unitData);
		this.blockRate = BattleConstant.getFloat("Gate Steel Missile Draw Rate");
	}
}
