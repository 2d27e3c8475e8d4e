/// <summary>
/// Warship dialog adapter that binds its building, then titles it with reaper text.
/// </summary>
public class SkirmisherWarshipInfoDialogAdapter : WarshipInfoDialogAdapter
{
	public SkirmisherWarshipInfoDialogAdapter(BuildingV2 b)
	{
		getBuilding(b);
	}
	public override string getTitle ()
	{
		return new TitleWarShipSkirmisherInfo(b).getText();
	}
}
