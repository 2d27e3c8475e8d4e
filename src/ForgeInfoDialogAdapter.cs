/// <summary>
/// Feeds the forge's info dialog with a note, a level title and a prefab path. The line-1 getters
/// are not overridden here, so they come from BaseInfoDialogAdapter.
/// </summary>
public class ForgeInfoDialogAdapter : BaseInfoDialogAdapter
{
	private BuildingV2 b;
	private int upgradeCost;
	private int instantCost;

	public ForgeInfoDialogAdapter (BuildingV2 b)
	{
		this.b = b;
	}

	public override string getNote ()
	{
		return new NoteForgeInfo ().getText ();
	}

	public override string getTitle ()
	{
		return new TitleForgeInfo (b).getText();
	}

	public override string getBuildingPrefabPath ()
	{
		// This always returns "Prefabs/Buildings/Forge/1/UI_Forge", whatever the building's id or
		// level.
		return string.Format ("Prefabs/Buildings/Forge/{0}/UI_Forge", 1);
	}
}
