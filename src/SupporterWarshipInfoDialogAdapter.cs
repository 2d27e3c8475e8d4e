/// <summary>
/// Warship dialog adapter that binds its building, then titles it with supporter text.
/// </summary>
public class SupporterWarshipInfoDialogAdapter : WarshipInfoDialogAdapter
{
	public SupporterWarshipInfoDialogAdapter(BuildingV2 b)
	{
		getBuilding(b);
	}
	
	public override string getTitle ()
	{
		return new TitleWarShipSupporterInfo(b).getText();
	}
}
