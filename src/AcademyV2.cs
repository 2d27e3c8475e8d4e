/*
 * Drives the academy's unit and spell research. Each client* method sets a Sending* state and
 * shows feedback, and the matching server* method sets the resulting state. The server methods
 * read what is queued from QueueManager rather than from their arguments, store the type id and
 * up_time, and set finishTime before calling the base startUpgrading. After a finish, an instant
 * completion or a level-up, the upgradable-unit balloon is refreshed against the current level.
 */
using UnityEngine;

public class AcademyV2 : BuildingV2
{
	/// <summary>
	/// Master data up_time of the unit or spell research started most recently; written only by
	/// serverUpgradeUnit and serverUpgradeSpell.
	/// </summary>
	public int upTime;
	/// <summary>
	/// Unit type in research, copied from QueueManager.unitType; reset to 0 only when
	/// serverFinishUpgradeUnit receives the same id.
	/// </summary>
	public int unitTypeId;
	/// <summary>
	/// Spell type in research, copied from QueueManager.spellType; reset to 0 only when
	/// serverFinishUpgradeSpell receives the same id.
	/// </summary>
	public int spellTypeId;

	public AcademyV2(Transform parent) : base(81, parent)
	{
		width = 5.7f;
	}

	protected override void onSpriteLoaded()
	{
		// The base notification to the scene controller goes out before the balloon refresh and
		// the academy-specific onAcademyLoaded call.
		base.onSpriteLoaded();

		showUpgradableUnit();

		//home_change_v2
		if (HomeSceneController.instance != null)
		{
			HomeSceneController.instance.onAcademyLoaded(this);
		}
	}

	public void showUpgradableUnit()
	{
		// Skipped until loadSpriteSync has set the Building component. The cast expects that
		// component to be an Academy, and an explicit cast throws InvalidCastException otherwise.
		if (b != null)
		{
			bool isUpgradable = UnitManager.checkUpgradableUnit(level);

			((Academy)b).showBalloonUpgradableUnit(isUpgradable);
		}
	}

	public override void serverFinishUpgradeBuilding(int buildingId)
	{
		// The base call reloads data and may rebuild the GameObject at a new level, so the balloon
		// is refreshed afterwards against that level.
		base.serverFinishUpgradeBuilding(buildingId);

		showUpgradableUnit();
	}

	public override void clientBoostUnit(int unitTypeId)
	{
		setState(BuildingState.SendingFinishUpgrade);

		b.slider.boost();
		b.showFXLoading(1f);
	}

	public override void clientInstantUnit(int unitTypeId)
	{
		setState(BuildingState.SendingFinishUpgrade);

		b.showFXLoading(1f);
	}

	public override void clientCancelUnit(int unitTypeId)
	{
		b.slider.cancel();

		setState(BuildingState.SendingCancelUpgrading);
	}

	public override void clientUpgradeUnit(int unitTypeId)
	{
		setState(BuildingState.SendingUpgradingUnit);
	}

	public override void clientFinishUpgradeUnit(int unitTypeId)
	{
		setState(BuildingState.SendingFinishUpgrade);

		b.showFXLoading(1f);
	}

	public override void serverBoostUnit(int unitTypeId)
	{
		// A boost completes the research at once, so it shares the finish path.
		serverFinishUpgradeUnit(unitTypeId);
	}

	public override void serverCancelUnit(int unitTypeId)
	{
		setState(BuildingState.Normal);

		if (b != null)
		{
			b.setIdle();
		}
	}

	public override void serverInstantUnit(int unitTypeId)
	{
		// The unitTypeId argument is not read. The state comes from QueueManager in priority
		// order: queued unit, queued spell, this building's id in either building slot, else
		// Normal. For example, unitType 0 and spellType 4 gives UpgradingSpell.
		if (QueueManager.unitType > 0)
		{
			setState(BuildingState.UpgradingUnit);
		}
		else if (QueueManager.spellType > 0)
		{
			setState(BuildingState.UpgradingSpell);
		}
		else if (QueueManager.buildingId1 == id || QueueManager.buildingId2 == id)
		{
			setState(BuildingState.UpgradingBuilding);
		}
		else
		{
			setState(BuildingState.Normal);
		}

		showUpgradableUnit();
	}

	public override void serverFinishUpgradeUnit(int unitTypeId)
	{
		// The tracked unit is cleared only when the finished id matches, so a finish for another
		// unit leaves the state as it was. The idle reset and balloon refresh still run whenever b
		// is set.
		if (this.unitTypeId == unitTypeId)
		{
			this.unitTypeId = 0;

			setState(BuildingState.Normal);
		}

		if (b != null)
		{
			b.setIdle();
			showUpgradableUnit();
		}
	}

	public override void serverUpgradeUnit(int unitTypeId)
	{
		// Type and level come from QueueManager, not the argument; with no queued unit the method
		// only logs, and the state is unchanged.
		if (QueueManager.unitType > 0)
		{
			this.unitTypeId = QueueManager.unitType;

			int ID = UnitManager.getID(QueueManager.unitType, QueueManager.unitLv);
			// finishTime must be set before startUpgrading, which passes it to showBarProgress.
			finishTime = QueueManager.unitFinishTime;

			// Unit master data is keyed by the string form of UnitManager.getID(type, level).
			Sfs2X.Entities.Data.ISFSObject unitMasterData = RuntimeCenterData.UNIT.GetSFSObject(ID.ToString());
			upTime = unitMasterData.GetInt("up_time");

			setState(BuildingState.UpgradingUnit);
			startUpgrading();
		}
		else
		{
			Debug.LogErrorFormat("error");
		}

		if (b != null)
		{
			b.setIdle();
		}
	}

	public override void clientBoostSpell(int spellId)
	{
		setState(BuildingState.SendingFinishUpgrade);

		b.slider.boost();
		b.showFXLoading(1f);
	}

	public override void clientInstantSpell(int spellId)
	{
		setState(BuildingState.SendingFinishUpgrade);

		b.showFXLoading(1f);
	}

	public override void clientCancelSpell(int spellId)
	{
		setState(BuildingState.SendingCancelUpgrading);

		b.slider.cancel();
	}

	public override void clientUpgradeSpell(int spellId)
	{
		setState(BuildingState.SendingUpgradingSpell);
	}

	public override void clientFinishUpgradeSpell(int spellId)
	{
		setState(BuildingState.SendingFinishUpgrade);

		b.showFXLoading(1f);
	}

	public override void serverUpgradeSpell(int spellId)
	{
		// Mirrors serverUpgradeUnit for spells. The spell row uses the same UnitManager.getID key,
		// built from spellType and spellLv.
		if (QueueManager.spellType > 0)
		{
			spellTypeId = QueueManager.spellType;
			finishTime = QueueManager.spellFinishTime;

			Sfs2X.Entities.Data.ISFSObject spellMasterData = RuntimeCenterData.SPELL.GetSFSObject("" + UnitManager.getID(QueueManager.spellType, QueueManager.spellLv));

			setState(BuildingState.UpgradingSpell);
			upTime = spellMasterData.GetInt("up_time");

			startUpgrading();
		}
		else
		{
			Debug.LogErrorFormat("error");
		}

		if (b != null)
		{
			b.setIdle();
		}
	}

	public override void serverBoostSpell(int spellId)
	{
		serverFinishUpgradeSpell(spellId);
	}

	public override void serverCancelSpell(int spellId)
	{
		setState(BuildingState.Normal);

		if (b != null)
		{
			b.setIdle();
		}
	}

	public override void serverInstantSpell(int spellId)
	{
		// serverInstantUnit reads only QueueManager, so the 0 passed here has no effect on the
		// chosen state.
		serverInstantUnit(0);
	}

	public override void serverFinishUpgradeSpell(int spellId)
	{
		// As with units, the state resets only when the finished spell is the one being tracked.
		if (spellTypeId == spellId)
		{
			spellTypeId = 0;

			setState(BuildingState.Normal);
		}

		if (b != null)
		{
			b.setIdle();

			showUpgradableUnit();
		}
	}
}
