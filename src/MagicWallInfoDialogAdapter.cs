public class MagicWallInfoDialogAdapter : WallInfoDialogAdapter {
	public MagicWallInfoDialogAdapter (BuildingV2 b)
	{
		getGate(b);
	}

	override public string getInfoLine2Center ()
	{
		return "&armorMG;";
	}

	override public string getInfoLine2Right ()
	{
		return getMagicBarrierString();
	}

	override public string getInfoLine3Left ()
	{
		return new Left3GateInfoArmor().getText();
	}

	override public string getInfoLine3Center ()
	{
		return "&armor;";
	}

	override public string getInfoLine3Right ()
	{
		return getArmorString();
	}
	
	override public string getNote ()
	{
		return new NoteMagicGateInfo().getText();
	}

	override public string getTitle ()
	{
		// A new TitleMagicGateInfo reads b.level only while formatting, so the title follows the
		// current level.
		return new TitleMagicGateInfo(b).getText();
	}
	
	override public string getInfoLine2Left ()
	{
		return new Left2GateInfoMagic().getText();
	}
}
