/*
 * Models a warship building. Its width depends on level, and it tracks the unit the warship uses
 * and how many of that unit exist. When data arrives or the sprite loads, it refreshes the unit
 * info and pushes the total to the Warship view in b. For ids 601 to 604, it reports loading and
 * horizontal moves to matching home-scene handlers. It also exposes capacity read from current and
 * next-level data. A unit change hides the view's collider until the server confirms.
 */
using UnityEngine;
using Sfs2X.Entities.Data;

public class WarshipV2 : BuildingV2
{
	public int reinforceTime;

	/// <summary>
	/// Set from UnitManager for this building's id. unitType and totalUnit are refreshed only when
	/// this is above 0, so otherwise they keep earlier values.
	/// </summary>
	public int unitID;
	public int unitType;
	public int totalUnit;


	/// <summary>
	/// Starts with a width of 11.5, which onSetData may replace.
	/// </summary>
	public WarshipV2(int bID, Transform parent):base(bID, parent){
        width = 11.5f;
    }

    protected override void onSetData(ISFSObject data)
    {
        // Adding 5 before the modulo keeps the remainder non-negative for levels down to -5. Only
        // remainders 2, 3 and 4 change the width, to 10, 11.5 and 13; level 7 gives remainder 2
        // and width 10. Remainders 0 and 1 keep the previous width.
        if ((level + 5) % 5 > 1)
        {
            width = 11.5f + ((level + 5) % 5 - 3) * 1.5f;
        }

        // Unit info is looked up only for a built warship (level above 0).
        if (level > 0)
        {
            unitID = UnitManager.instance.getUsingUnitID(id);
            if (unitID > 0)
            {
                unitType = UnitManager.getType(unitID);
                totalUnit = UnitTotal.get(unitID, true);
            }
        }
    }

    protected override void onPositionChanged()
    {
        if (b != null)
        {
            // The home scene is notified only when the view's x differs from the stored position's
            // x. Each of the four ids calls its own handler, and other ids call none.
            if (myTransform.position.x != position.x)
            {
                if (id == 601)
                {
                        if (HomeSceneController.instance != null)
                        {HomeSceneController.instance.onInfantryWarshipPositionChanged(this);
                    }
                }
                else if (id == 602)
                {
                    if (HomeSceneController.instance != null)
                    {
                        HomeSceneController.instance.onSkirmisherWarshipPositionChanged(this);
                    }
                }
                else if (id == 603)
                {
                    if (HomeSceneController.instance != null)
                    {
                        HomeSceneController.instance.onSupporterWarshipPositionChanged(this);
                    }
                }
                else if (id == 604)
                {
                    if (HomeSceneController.instance != null)
                    {
                        HomeSceneController.instance.onCalvaryWarshipPositionChanged(this);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Refreshes unit data and pushes totalUnit to the view. If no unit is in use, the earlier
    /// total is pushed. b must be a Warship for the cast to succeed.
    /// </summary>
    public void setUnitInfo(){
		unitID = UnitManager.instance.getUsingUnitID(id);
		if (unitID > 0) {			
			unitType = UnitManager.getType (unitID);
			totalUnit = UnitTotal.get (unitID, true);
		}
		((Warship)b).setUnitInfo (totalUnit);
	}

    protected override void onSpriteLoaded()
    {
        base.onSpriteLoaded();
        if (level > 0)
        {
            // A built warship is scaled to 1.65 and gets its unit info once its sprite exists.
            myTransform.localScale = Vector3.one * 1.65f;
            setUnitInfo();
        }
        // Loading is reported to one home-scene handler per id, 601 to 604, and only if the scene
        // instance exists.
        if (id == 601)
        {
            if (HomeSceneController.instance != null)
            {
                HomeSceneController.instance.onInfantryWarshipLoaded(this);
            }
        }
        else if (id == 602)
        {
            if (HomeSceneController.instance != null)
            {
                HomeSceneController.instance.onSkirmisherWarshipLoaded(this);
            }
        }
        else if (id == 603)
        {
            if (HomeSceneController.instance != null)
            {
                HomeSceneController.instance.onSupporterWarshipLoaded(this);
            }
        }
        else if (id == 604)
        {
            if (HomeSceneController.instance != null)
            {
                HomeSceneController.instance.onCalvaryWarshipLoaded(this);
            }
        }
    }

	/// <summary>
	/// Reads "capacity" from next-level data when nextLevel is true, otherwise from the current
	/// level's data.
	/// </summary>
	public  int getTroopCapacity(bool nextLevel = false){
		if (nextLevel) {
			return nextLevelData.GetInt ("capacity");
		} else {
			return customData.GetInt("capacity");
		}
	}

	/// <summary>
	/// Capacity gained by upgrading: next level minus current, so 30 and 20 give 10.
	/// </summary>
	public int getGainTroopCapacity(){
		return getTroopCapacity (true) - getTroopCapacity (false);
	}

	/// <summary>
	/// When the warship reaches level 1, the unit unlocked for this id and level is set as its
	/// default.
	/// </summary>
	protected override void onOverrideFinished(ISFSObject data){
        if (level == 1)
        {
			UnitManager.useUnlockUnitAsDefault (id, level);
		}
	}

	public override void clientChangeUnit (int oldUnitId, int newUnitId)
	{
		// Hides the collider while the unit change waits for the server; serverChangeUnit shows it
		// again. A warship not built has no view (b is null), as serverChangeUnit allows for.
		if (b != null)
		{
			b.showBoxCollider(false);
		}
	}

	/// <summary>
	/// Shows the collider hidden by clientChangeUnit. The null check covers a warship with no view.
	/// </summary>
	public override void serverChangeUnit (int oldUnitId, int newUnitId, int buildingId)
	{
        if (b != null)
        {
            b.showBoxCollider(true);
        }		
		unitType = newUnitId;
	}

    public override void clientUpgradeBuilding(int buildingId)
    {
        base.clientUpgradeBuilding(buildingId);
    }


	public override void serverUpgradeBuilding (int buildingId)
	{		
		base.serverUpgradeBuilding (buildingId);
	}

	public override void serverGetRemainTimeOK (int buildingId)
	{
	}
	
	public override void serverFinishUpgradeBuilding (int buildingId)
	{
        // For warship 601 at level 0, the tutorial casualties are updated before the base call
        // runs.
        if (level == 0 && id == 601)
        {
			updateCasualty4Tutorial ();
		}
		base.serverFinishUpgradeBuilding (buildingId);
	}

	private void updateCasualty4Tutorial(){
		// Builds a one-entry object with key "1101" set to 5 and hands it to the reinforcement
		// casualties for updating.
		ISFSObject data = SFSObject.NewInstance ();
		data.PutInt ("1101", 5);
		ReinforcementController.instance.casualties.updateCasualties (data);

	}
}
