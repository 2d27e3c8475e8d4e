/// <summary>
/// Info dialog for a steel gate. It has one stat line for physical armour.
/// </summary>
public class SteelWallInfoDialogAdapter : WallInfoDialogAdapter {
	public SteelWallInfoDialogAdapter (BuildingV2 b)
	{
		// The base class is set up from the building before the getters below use it.
		getGate(b);
	}

	override public string getInfoLine2Left ()
	{
		return new Left3GateInfoArmor ().getText();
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
		return new NoteStellGate ().getText();
	}


	override public string getTitle ()
	{
		return new TitleStellGateInfo(b).getText ();
	}
}
