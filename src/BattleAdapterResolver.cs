/*
 * Chooses the battle adapter from the integer "type" in the battle data: 10, 12, 8 and 11 each map
 * to one adapter class, and any other value gets NormalBattleAdapter.
 */
using Sfs2X.Entities.Data;

public class BattleAdapterResolver
{


	public BattleAdapterResolver()
	{
	}

	public static IBattleAdapter resolve(ISFSObject battleData)
	{
		int type = battleData.GetInt("type");
		if (type == 10)
		{
			return new CampaignBattleAdapter(battleData);
		}
		else if (type == 12)
		{
			return new ClanWarBattleAdapter(battleData);
		}
		else if (type == 8)
		{
			return new TrainingGroundBattleAdapter(battleData);
		}
		else if (type == 11)
		{
			return new ArenaSingleBattleAdapter(battleData);
		}
		else
		{
			return new NormalBattleAdapter(battleData);
		}
	}

}
