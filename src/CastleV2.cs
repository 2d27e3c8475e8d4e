/*
 * Castle building with id 11 that reports gold and food capacities from current and next-level
 * master data, and refreshes its upgradable display on every finish call, whatever its id.
 */
using UnityEngine;

public class CastleV2 : BuildingV2
{
	public CastleV2(Transform parent) : base(11, parent)
	{
		width = 8.94f;
	}

	public int getGoldCapacity(bool nextLevel = false)
	{
		if (nextLevel)
		{
			return nextLevelData.GetInt("capacity");
		}
		return customData.GetInt("capacity");
	}

	/// <summary>
	/// Capacity 1000 now and 1500 next gives 500; at level 0, both sides read level 1 data, so the
	/// gain is 0.
	/// </summary>
	public int getGainGoldCapacity()
	{
		return getGoldCapacity(true) - getGoldCapacity(false);
	}

	public int getFoodCapacity(bool nextLevel = false)
	{
		if (nextLevel)
		{
			return nextLevelData.GetInt("food_vault");
		}
		return customData.GetInt("food_vault");
	}

	public int getGainFoodCapacity()
	{
		// Same difference, taken over food_vault.
		return getFoodCapacity(true) - getFoodCapacity(false);
	}

	public override void serverFinishUpgradeBuilding(int buildingId)
    {
        base.serverFinishUpgradeBuilding(buildingId);

		if (b != null)
		{
			b.updateUpgradable();
		}
    }
}
