/// <summary>
/// Warship dialog adapter that binds its building, then titles it with vanguard text.
/// </summary>
public class InfantryWarshipInfoDialogAdapter : WarshipInfoDialogAdapter
{
	public InfantryWarshipInfoDialogAdapter(BuildingV2 b)
	{
		getBuilding(b);
	}
	
	public override string getTitle ()
	{
		return new TitleWarShipInfantryInfo(b).getText();
	}
}
