/*
 * Caches one army type's reinforcement queue time when built and on each update call. getDiamonds
 * and getTime read that cached value.
 */
using UnityEngine;

public class ReinforcementBoostCalculator{
	private BaseReinforcement b;
	private long time;

	public ReinforcementBoostCalculator(ArmyType armyType){
		b = ReinforcementController.instance.reinforceList.getReinforcementQueue(armyType);
		update();
	}

	public void update(){
		time = b.countReinforcementTime();
	}

	public int getDiamonds(){
		return GameUtils.exchangeMiliSecond2Diamond(time);
	}

	public long getTime(){
		return time;
	}
}
