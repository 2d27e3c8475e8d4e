public class ThornWallInfoDialogAdapter : WallInfoDialogAdapter {
	public ThornWallInfoDialogAdapter (BuildingV2 b)
	{
		getGate(b);
	}
	
	override public string getInfoLine2Center ()
	{
		return "&a;";
	}
	
	override public string getInfoLine2Right ()
	{
		// Concatenation appends a percent sign, so a returned 15 shows as "15%".
		return g.getMeleeAtk(false) + "%";
	}
	
	override public string getNote ()
	{
		return new NoteThornGateInfo().getText();
	}
	
	override public string getTitle ()
	{
		return new TitleThornGateInfo(b).getText();
	}
	
	override public string getInfoLine2Left ()
	{
		return new Left4GateInfoMelee().getText();
	}
}
