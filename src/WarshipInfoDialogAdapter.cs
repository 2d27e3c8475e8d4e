/*
 * Shared base for the warship info dialogs. Subclasses call getBuilding in their constructors to
 * bind the building and its WarshipV2 view, then add their own getTitle. This class supplies the
 * troop capacity row, the common note and a prefab path keyed by building id and level band.
 */
using UnityEngine;

public class WarshipInfoDialogAdapter : BaseInfoDialogAdapter
{
	public BuildingV2 b;
	/// <summary>
	/// WarshipV2 view of b, null for other building types; getInfoLine1Right then throws.
	/// </summary>
	private WarshipV2 w;
	
	private int upgradeCost;
	private int instantCost;
	
	public WarshipInfoDialogAdapter()
	{
	}
	
	/// <summary>
	/// Must be called before any override runs, since b and w stay null until it is.
	/// </summary>
	public virtual void getBuilding(BuildingV2 b)
	{
		this.b = b;
		w = b as WarshipV2;
	}
	
	public override string getInfoLine1Left ()
	{
		return new Left1WarShipInfo().getText();
	}
	
	public override string getInfoLine1Center ()
	{
		return "&u;";
	}
	
	public override string getInfoLine1Right ()
	{
		return "" + w.getTroopCapacity(false);
	}
	
	public override string getNote()
	{
		return new NoteWarShipInfo().getText();
	}
	
	public override string getBuildingPrefabPath ()
	{
		// Level 5 of building id 2 gives "Prefabs/Buildings/Warship/2/4/UI_Warship". Levels below
		// 4, including 0, use folder 1.
		int level = b.level;
		int folder;
		if ( level >= 10)
		{
			folder = 10;	
		}
		else if ( level >= 7)
		{
			folder = 7;	
		}
		else if ( level >= 4 )
		{
			folder = 4;	
		}
		else 
		{
			folder = 1;	
		}
		
		return string.Format("Prefabs/Buildings/Warship/{0}/{1}/UI_Warship", b.id, folder);
	}
}
