/*
 * Gives each non-building unit in the right-side list a damage barrier at battle pre-start, sized
 * from battle constants read in setUnitData, so that call must come first. The gate keeps those
 * barriers to release their pools when it dies, and counts its own skill runs to play a rebuff
 * animation.
 */
using System.Collections.Generic;
using Sfs2X.Entities.Data;
using UnityEngine;

public class Gate_164 : Gate_161
{
	public override void init()
	{
		base.init();
		this.skillType = SkillType.Always;
	}

	public override void setUnitData(ISFSObject unitData)
	{
		base.setUnitData(unitData);
		this.blockRate = BattleConstant.getFloat("Gate Miracle Missile Draw Rate");
		this.requireNoTurn = BattleConstant.getInt("Gate Miracle Turn");
		this.defaultPool = BattleConstant.getFloat("Gate Miracle Bonus Barrier");
		// Counting restarts whenever unit data is loaded.
		this.turnCount = 0;
	}

	public override void onBattlePreStart()
	{
		base.onBattlePreStart();
		for (int i = 0; i < this.battleTurnController.rightUnits.Count; i++)
		{
			UnitV2 unitV = this.battleTurnController.rightUnits[i];
			if (!unitV.isBuilding())
			{
				GateInscreaseDamageBarrier gateInscreaseDamageBarrier = new GateInscreaseDamageBarrier(this.defaultPool, this.requireNoTurn);
				unitV.addSkillEffect(gateInscreaseDamageBarrier);
				this.skillList.Add(gateInscreaseDamageBarrier);
			}
		}
	}

	public override void runSkill()
	{
		base.runSkill();
		this.turnCount++;
		// Equality, not >=, plays the animation on one turn only: with 3, runs 1 and 2 skip, run 3
		// plays, later runs skip.
		if (this.turnCount == this.requireNoTurn)
		{
			this.unit.playAnim(UnitV2AnimState.Rebuff.ToString());
		}
	}

	private void showFXBlock(UnitV2 unit)
	{
		unit.addFX(FXType.Block);
	}

	public override void onDie(UnitV2 deathUnit)
	{
		// Releases the pool of every barrier this gate created, whichever unit holds it.
		for (int i = 0; i < this.skillList.Count; i++)
		{
			this.skillList[i].releasePool();
		}
	}

	[Header("Sau n turn thì mới cho xuất skill.")]
	public int requireNoTurn;

	public int turnCount;

	private float defaultPool;

	private List<GateInscreaseDamageBarrier> skillList = new List<GateInscreaseDamageBarrier>();
}
