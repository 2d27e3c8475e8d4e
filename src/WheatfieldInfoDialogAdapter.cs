/*
 * Wheat field info dialog data. The constructor keeps the building and its WheatfieldV2 cast. Two
 * rows show food per hour and hold max from that cast, and the title, note and labels come from
 * the language classes. The animation hook returns the building level.
 */
using UnityEngine;

public class WheatfieldInfoDialogAdapter : BaseInfoDialogAdapter
{
	private BuildingV2 b;
	/// <summary>
	/// Null when the building is not a WheatfieldV2, and both right cells then throw.
	/// </summary>
	private WheatfieldV2 w;
	private int upgradeCost;
	private int instantCost;
	
	public WheatfieldInfoDialogAdapter(BuildingV2 b)
	{
		this.b = b;
		w = b as WheatfieldV2;
	}
	
	public override string getInfoLine1Left ()
	{
		return new Left1Wheat_FieldInfo().getText();
	}
	
	public override string getInfoLine1Center ()
	{
		return "&b;";
	}
	
	public override string getInfoLine1Right ()
	{
		return "" + w.getFoodPerHour(false);
	}
	
	public override string getInfoLine2Left ()
	{
		return new Left2WheatFieldInfo().getText();
	}
	
	public override string getInfoLine2Center ()
	{
		// Both rows use the same center token.
		return "&b;";
	}
	
	public override string getInfoLine2Right ()
	{
		return "" + w.getHoldMax(false);
	}
	
	public override string getNote()
	{
		return new NoteWheatFieldInfo().getText();
	}
	
	public override string getTitle ()
	{
		return new TitleWheat_FieldInfo(b).getText();
	}
	
	public override string getBuildingPrefabPath ()
	{		
		// The folder is always 1, so every level of wheat field uses the same prefab.
		return string.Format("Prefabs/Buildings/Wheatfield/{0}/UI_Wheatfield", 1);
	}
	
	/// <summary>
	/// Returns b.level unchanged, so a level 3 field returns 3.
	/// </summary>
	public override int playAnimWheatField ()
	{
		return b.level;
	}
}
