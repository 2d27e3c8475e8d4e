/*
 * Prices units still to be trained. Each unit id's count, less units already in the reinforcement
 * queue, is multiplied by that unit's gold training cost. The total is then split into gold the
 * player can pay and a shortfall converted to diamonds. Every constructor builds a
 * unit-id-to-count object and runs clean then exe, since exe needs the totalGolds that clean sums.
 * The no-argument form merges all four army types' casualties.
 */
using UnityEngine;
using Sfs2X.Entities.Data;

public class UnitPriceCalculator{
	private int totalGolds;
	private int golds;
	private int missingGolds;
	private int diamonds;
	private ISFSObject casualties;

	public UnitPriceCalculator(int unitTypeId){
		// Prices a single unit. If one of that type is already queued, its count drops to zero and
		// the price is zero.
		ISFSObject o = SFSObject.NewInstance();
		o.PutInt(unitTypeId.ToString(), 1);
		casualties = o;
		clean();
		exe();
	}

	public UnitPriceCalculator(ISFSObject units){
		// Keeps the caller's object itself, so clean's count edits and removals change it.
		casualties = units;
		clean();
		exe();
	}

	public UnitPriceCalculator(){
		ReinforcementController r = ReinforcementController.instance;
		casualties = SFSObject.NewInstance();
		casualties = SFSObjectUtis.mergeInts(r.casualties.infantries, casualties);
		casualties = SFSObjectUtis.mergeInts(r.casualties.suppoters, casualties);
		casualties = SFSObjectUtis.mergeInts(r.casualties.skirmishers, casualties);
		casualties = SFSObjectUtis.mergeInts(r.casualties.cavalries, casualties);

		clean();
		exe();
	}

	private void clean(){
		ReinforcementController r = ReinforcementController.instance;

		string[] uIds = casualties.GetKeys();
		int count = 0;
		int uId = 0;
		for(int i=0; i < uIds.Length; ++i){
			uId = int.Parse(uIds[i]);
			count = casualties.GetInt(uIds[i]) - r.reinforceList.countUnitInQueue(uId);
			if(count > 0){
				casualties.PutInt(uIds[i], count);
				totalGolds += UnitManager.instance.getTrainCostUnitType(uId) * count;
			}else{
				casualties.RemoveElement(uIds[i]);
			}
		}

	}

	private void exe(){
		if(!SmartFoxConnection.isEnoughGold(totalGolds)){
			// For example, a total of 500 with 320 gold on hand gives missing 180, golds 320, and
			// diamonds converted from 180.
			missingGolds = totalGolds - SmartFoxConnection.gold;
			golds = totalGolds - missingGolds;
			diamonds = GameUtils.exchangeGold2Diamond(missingGolds);
		}else{
			missingGolds = 0;
			golds = totalGolds;
			diamonds = 0;
		}
	}

	public int getGoldFee(){
		return golds;
	}

	public int getMissingGold(){
		return missingGolds;
	}

	public int getTotalGolds(){
		return totalGolds;
	}

	public int getDiamonds(){
		return diamonds;
	}

	public override string ToString(){
		return "[UnitPriceCalculator]";
	}
}
