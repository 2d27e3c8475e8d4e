/*
 * Prices instantly replacing all recorded casualties across four army types. The price is the gold
 * cost of units not already queued, converted to diamonds, plus diamonds for their training time.
 * Every per-type calculator and the gold calculator are built once in the constructor, so the
 * figures reflect state at that moment.
 */
using UnityEngine;

public class ReinforcementInstantAllCalculator{
	private UnitPriceCalculator unitPriceCalculator;
	private ReinforcementInstantCalculator[] ri;
	public ReinforcementInstantAllCalculator(){
		ri = new ReinforcementInstantCalculator[4];
		ri[0] = new ReinforcementInstantCalculator(ReinforcementController.instance.casualties.infantries);
		ri[1] = new ReinforcementInstantCalculator(ReinforcementController.instance.casualties.suppoters);
		ri[2] = new ReinforcementInstantCalculator(ReinforcementController.instance.casualties.skirmishers);
		ri[3] = new ReinforcementInstantCalculator(ReinforcementController.instance.casualties.cavalries);

		unitPriceCalculator = new UnitPriceCalculator();
	}

	public int getGoldFee(){
		return unitPriceCalculator.getGoldFee();
	}

	public int getGoldTotal(){
		return unitPriceCalculator.getTotalGolds();
	}

	public int getDiamond(){
		// Converts the full gold total, including gold the player already holds, then adds each
		// army type's training-time diamonds.
		int d = GameUtils.exchangeGold2Diamond(unitPriceCalculator.getTotalGolds());
		return d + 
			ri[0].getDiamonds() + 
			ri[1].getDiamonds() + 
			ri[2].getDiamonds() + 
			ri[3].getDiamonds();
	}
}
