/// <summary>
/// Warship dialog adapter that binds its building, then titles it with cavalry text.
/// </summary>
public class CavalryWarshipInfoDialogAdapter : WarshipInfoDialogAdapter
{
	public CavalryWarshipInfoDialogAdapter(BuildingV2 b)
	{
		getBuilding(b);
	}
	
	public override string getTitle ()
	{
		return new TitleWarShipCavalryInfo(b).getText();
	}
}
