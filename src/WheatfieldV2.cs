/*
 * Models a wheatfield building and coordinates a periodic check on its Wheatfield view. The check
 * starts when the sprite loads, stops when an upgrade starts, and restarts when the server
 * finishes the upgrade. Food collection is a two-step exchange: the client marks the field as
 * sending, and the server reply resets it to normal and notifies the view. Capacity and production
 * rate are read from current or next-level data.
 */
using UnityEngine;
using Sfs2X.Entities.Data;

public class WheatfieldV2: BuildingV2
{
	public WheatfieldV2(int bID, Transform parent):base(bID, parent){
        // Fixed width of 5 for this building.
        width = 5;
    }

    protected override void onSpriteLoaded()
    {
        base.onSpriteLoaded();
		((Wheatfield)b).checkInterval ();
    }

	protected override void onStartUpgrading(){
		((Wheatfield)b).stopCheckInterval ();
	}

	public override void serverFinishUpgradeBuilding (int buildingId)
	{
		base.serverFinishUpgradeBuilding (buildingId);
		// Restarts the check only when the finished building is this one and its view exists.
		if(id == buildingId && b != null){
			((Wheatfield)b).checkInterval ();
		}
	}

	/// <summary>
	/// Reads "capacity" from next-level data when nextLevel is true, otherwise from current data.
	/// </summary>
	public int getHoldMax(bool nextLevel = false){
		if (nextLevel) {
			return nextLevelData.GetInt ("capacity");
		} else {
			return customData.GetInt("capacity");
		}
	}

	public int getGainHoldMax(){
		return getHoldMax (true) - getHoldMax (false);
	}	

	/// <summary>
	/// Reads "production_rate" the same way, choosing next-level data on request.
	/// </summary>
	public int getFoodPerHour(bool nextLevel = false){
		if (nextLevel) {
			return nextLevelData.GetInt ("production_rate");
		} else {
			return customData.GetInt("production_rate");
		}
	}
	
	public int getGainFoodPerHour(){
		return getFoodPerHour (true) - getFoodPerHour (false);
	}

    public override void serverCollectFood(int buildingId)
    {
        // Only the matching building resets to normal and reloads its data before the view reacts.
        if (id == buildingId)
        {
            setState(BuildingState.Normal);
			initData();
			if(b != null){
				((Wheatfield)b).onServerCollectFood();
			}
		}
    }

	public override void clientCollectFood (int buildingId)
	{
		if (id == buildingId) {
			// Marks the collection as pending until serverCollectFood arrives.
			setState (BuildingState.SendingCollectFood);
		}
	}

}
