/*
 * Adds up the diamond cost of boosting four army types' reinforcement queues, one per-type
 * calculator each. Call update first, because each calculator returns the time it last cached.
 */
using UnityEngine;

public class ReinforcementBoostAllCalculator{
	private ReinforcementBoostCalculator[] rs;
	public ReinforcementBoostAllCalculator(){
		rs = new ReinforcementBoostCalculator[4];
		rs[0] = new ReinforcementBoostCalculator(ArmyType.Infantry);
		rs[1] = new ReinforcementBoostCalculator(ArmyType.Supporter);
		rs[2] = new ReinforcementBoostCalculator(ArmyType.Skirmisher);
		rs[3] = new ReinforcementBoostCalculator(ArmyType.Cavalry);
	}

	public void update(){
		for(int i=0; i < rs.Length; ++i){
			rs[i].update();
		}
	}

	public int getDiamonds(){
		int d = 0;
		for(int i=0; i < rs.Length; ++i){
			d += rs[i].getDiamonds();
		}

		return d;
	}
}
