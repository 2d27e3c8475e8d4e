/// <summary>
/// Info dialog for a miracle gate. It has a single stat line for physical armour.
/// </summary>
public class MiracleWallInfoDialogAdapter : WallInfoDialogAdapter {
	public MiracleWallInfoDialogAdapter (BuildingV2 b)
	{
		// The base class is initialised from the building before any getter runs.
		getGate(b);
	}
	
	override public string getInfoLine2Center ()
	{
		return "&armor;";
	}
	
	override public string getInfoLine2Right ()
	{
		return getArmorString();
	}
	
	override public string getNote ()
	{
		return new NoteMiracleGateInfo().getText();
	}
	
	override public string getTitle ()
	{
		return new TitleMiracleGateInfo(b).getText();
	}
	
	override public string getInfoLine2Left ()
	{
		return new Left3GateInfoArmor().getText();
	}
}
