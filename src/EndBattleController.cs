/*
 * Finishes a battle held by the BattleTurnController singleton, reading its battle type, sides and
 * data through private properties that fetch the current instance on every access. Both endBattle
 * and retreatBattle clear RuntimeCenterData.currentBattleData before reporting. For campaign land
 * battles, sendWinMessage either shows a notification when the account has no clan tag or prunes
 * the enemy description down to surviving units, heroes and gates and sends it with
 * GlobalService.campaignEndBattle. For other battles, a win saves the land id, applies one reward
 * and reports to GlobalService when connected and outside the tutorial, while a loss saves land id
 * 0.
 */
using System.Collections.Generic;
using Sfs2X.Entities.Data;
[System.Serializable]
public class EndBattleController  {

	/// <summary>
	/// Copied from the controller in endBattle only; the non-campaign branch of sendWinMessage
	/// reads it, so that branch depends on endBattle having set it first.
	/// </summary>
	public ISFSObject battleData;

	public List<UnitV2> winUnitList
	{
		get
		{
			return battleController.winUnitList;
		}
	}

	/// <summary>
	/// Calls getIns on every access, so this property and the ones below always reflect whatever
	/// instance is current at that moment.
	/// </summary>
	private BattleTurnController battleController
	{
		get
		{
			return BattleTurnController.getIns();
		}
	}
	private BattleType battleType
	{
		get
		{
			return battleController.battleType;
		}
	}
	
	private UnitSide winSide
	{
		get
		{
			return battleController.winSide;
		}
	}
	
	private UnitSide mySide
	{
		get
		{
			return battleController.mySide;
		}
	}

	public void endBattle ()
	{
		RuntimeCenterData.currentBattleData = null;
		battleData = battleController.battleData;
		sendWinMessage(winSide);
	}
	
	/// <summary>
	/// Only a campaign land retreat reports a result, and it passes UnitSide.Left as the winner;
	/// other battle types only clear the runtime battle data.
	/// </summary>
	public void retreatBattle () {
		RuntimeCenterData.currentBattleData = null;
		if(battleType == BattleType.CampaignLand)
		{
			sendWinMessage(UnitSide.Left);
		}
	}
	
	/// <summary>
	/// The parameter hides the winSide property; the campaign branch never reads it and reports
	/// survivors instead.
	/// </summary>
	void sendWinMessage (UnitSide winSide)
	{
		if(battleType == BattleType.CampaignLand)
		{
			//check clan tag of this account
			string clanTag = UserController.getUserClanTag(SmartFoxConnection.getMe());
			// An account without a clan tag only sees the notification, and no end-of-battle call
			// is made.
			if( string.IsNullOrEmpty(clanTag))
			{
				KickMemberInCampaignBattleNotifycationAdapter notifycationDialog = new KickMemberInCampaignBattleNotifycationAdapter();
				notifycationDialog.show();
				return;
			}
			else
			{
				campaignEndBattle(battleController);	
			}
			return;
		}
			
		if(winSide == mySide)
		{
			// The land id is saved as won even when the server report below is skipped because the
			// game is disconnected or in the tutorial.
			int id = battleData.GetInt(GameDefine.Land.L_ID_INT);
			updateReward();

			PreferenceManager.saveLandIdWin(id);
			if( SmartFoxConnection.isConnected && !BattleTurnController.getIns().isTutorial)
			{
				if(battleType == BattleType.TrainingGround)
				{
					// Training grounds also send the training id from the battle data's id key.
					int trainingID = battleData.GetInt("id");
					GlobalService.battleEnd(id, (int)battleType, trainingID);
				}
				else
				{
					GlobalService.battleEnd(id, (int)battleType);
				}
				
			}
		}
		else
		{
			//luu data khong win
			PreferenceManager.saveLandIdWin(0);
		}
	}

	/// <summary>
	/// Rewrites the enemy JSON from the land data so it lists only what is still on the field. For
	/// example, unit {"12":5} with two unit-12 entries left in enemyList becomes {"12":2}, and with
	/// none left the key is removed.
	/// </summary>
	void campaignEndBattle (BattleTurnController controller)
	{
		// The enemy list is whichever side is not mySide.
		List<UnitV2> enemyList = controller.mySide == UnitSide.Left? controller.rightUnits : controller.leftUnits;
		ISFSObject campaignData = controller.battleData.GetSFSObject("land_data");
		string enemyData = campaignData.GetUtfString("enemy");		
		ISFSObject enemy = SFSObject.NewFromJsonData(enemyData);
		ISFSObject unitData = enemy.GetSFSObject("unit");
		string[] unitKeys = unitData.GetKeys();
		for( int i = 0 ; i < unitKeys.Length ; i ++)
		{
			// Keys must be integer strings, because int.Parse throws otherwise.
			int unitId = int.Parse(unitKeys[i]);
			int count = countQuantity(unitId, enemyList);
			if( count == 0)
			{
				unitData.RemoveElement(unitKeys[i]);
			}
			else
			{
				unitData.PutInt( unitId.ToString(), count);
			}
			
		}

		if( enemy.ContainsKey("hero"))
		{
			ISFSObject heroData = enemy.GetSFSObject("hero");
			if( heroData != null)
			{
				string[] heroKeys = heroData.GetKeys();
				for( int i = 0 ; i < heroKeys.Length ; i ++)
				{
					int heroId = int.Parse(heroKeys[i]);
					// Heroes are only removed when none survive; their stored values are not
					// rewritten.
					int count = countQuantity(heroId, enemyList);
					if( count == 0 )
					{	
						heroData.RemoveElement(heroKeys[i]);
					}
				}
			}
		}

		// Empty hero and unit sections are dropped here, which the building check further down
		// relies on.
		if( !enemy.ContainsKey("hero") || enemy.GetSFSObject("hero").GetKeys().Length <= 0)
		{
			enemy.RemoveElement("hero");
		}

		if( !enemy.ContainsKey("unit") || enemy.GetSFSObject("unit").GetKeys().Length <= 0)
		{
			enemy.RemoveElement("unit");
		}

		if( enemy.ContainsKey("building"))
		{
			ISFSObject buildingData = enemy.GetSFSObject("building");
			if( buildingData != null)
			{
				string[] buildingKeys = buildingData.GetKeys();
				for( int i = 0 ; i < buildingKeys.Length ; i ++)
				{
					int bId = int.Parse(buildingKeys[i]);
					
					//only for gate
					if( bId > 5000 && bId < 6000)
					{
						int count = countQuantity(bId, enemyList);
						if( count == 0 )
						{
							buildingData.RemoveElement(buildingKeys[i]);
						}
						else
						{
							// A surviving gate's value becomes its current HP instead of a count.
							buildingData.PutInt( bId.ToString(), getGateHP(bId, enemyList));
						}
					}
				}
			}
		}

		// With no units or heroes left, the building section is dropped as well.
		if( !enemy.ContainsKey("unit") && !enemy.ContainsKey("hero"))
		{
			enemy.RemoveElement("building");
		}
		GlobalService.campaignEndBattle(enemy.ToJson(), campaignData.GetUtfString("id"));
	}
	
	/// <summary>
	/// Returns the HP of the first matching unit, cast to int, so 123.7 becomes 123. Returns 0 when
	/// there is no match.
	/// </summary>
	int getGateHP (int unitId, List<UnitV2> unitList)
	{
		for( int i = 0 ; i < unitList.Count ; i ++)
		{
			if( unitList[i].unitId == unitId)
			{
				return (int)unitList[i].getHP();
			}
		}
		return 0;
	}

	/// <summary>
	/// Counts matching unitId entries, so an empty list gives 0.
	/// </summary>
	int countQuantity (int unitId, List<UnitV2> unitList)
	{
		int count = 0;
		for( int i = 0 ; i < unitList.Count ; i ++)
		{
			if( unitList[i].unitId == unitId)
			{
				count ++;
			}
		}
		return count;
	}

	/// <summary>
	/// The else-if chain applies at most one reward, with priority spell, then hero, then unit.
	/// </summary>
	void updateReward ()
	{
		//----------------- REWARD
		ISFSObject rewardData = BattleTurnController.getIns().battleData.GetSFSObject( "reward");
		if( rewardData.ContainsKey( ResourceType.spell.ToString()))
		{
			int spellId = rewardData.GetInt( ResourceType.spell.ToString());
			int quantity = 1;
			// Always stores quantity 1 under the spell id, overwriting any value already held for
			// that id.
			RuntimeCenterData.myspellData.PutInt( spellId.ToString(), quantity);
		}
		else if( rewardData.ContainsKey( ResourceType.hero.ToString()))
		{
			int heroId = rewardData.GetInt( ResourceType.hero.ToString());
			HeroManager.addHero(heroId);
		}
		else if( rewardData.ContainsKey( ResourceType.unit.ToString()))
		{
			int unitId = rewardData.GetInt( ResourceType.unit.ToString());
			UnitManager.addUnit(unitId);
		}
		//--------------- REWARD
	}
}
