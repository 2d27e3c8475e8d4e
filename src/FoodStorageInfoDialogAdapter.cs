/// <summary>
/// Feeds a food storage's info dialog. The right-hand value is the FoodStorageV2 view's maximum
/// hold passed through GameUtils.formatNumber, and the prefab folder depends only on the building's
/// level.
/// </summary>
public class FoodStorageInfoDialogAdapter : BaseInfoDialogAdapter
{
	private BuildingV2 b;
	private FoodStorageV2 f;
	private int upgradeCost;
	private int instantCost;

	public FoodStorageInfoDialogAdapter (BuildingV2 b)
	{
		this.b = b;
		// This is null unless the building is a FoodStorageV2, which getInfoLine1Right requires.
		f = b as FoodStorageV2;
	}

	public override string getInfoLine1Center ()
	{
		return "&b;";
	}

	public override string getInfoLine1Right ()
	{
		return GameUtils.formatNumber(f.getHoldMax(false));
	}

	public override string getBuildingPrefabPath ()
	{
		int level = b.level;

		int prefabType;
		// The level snaps down to the nearest of 10, 7, 4 and 1, checked from the top. Level 8
		// gives 7, level 12 gives 10, and anything below 4, including 0 or a negative level, gives
		// 1.
		if (level >= 10)
			prefabType = 10;
		else if (level >= 7)
			prefabType = 7;
		else if (level >= 4)
			prefabType = 4;
		else
			prefabType = 1;

		// The building id is not part of this path, unlike in the colossus and garrison adapters.
		return string.Format ("Prefabs/Buildings/FoodStorage/{0}/UI_FoodStorage", prefabType);
	}

	public override string getNote ()
	{
		return new NoteFoodStorageInfo ().getText ();
	}

	public override string getTitle ()
	{
		return new TitleFoodStorageInfo (b).getText();
	}

	public override string getInfoLine1Left ()
	{
		return new Left1FoodStorageInfo ().getText ();
	}
}
