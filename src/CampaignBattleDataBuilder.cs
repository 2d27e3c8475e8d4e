/*
 * Builds one battle payload as an SFSObject from a land's enemy data, with the player's side taken
 * from UnitBattleData. The constructor stores its inputs, creates an empty battleData and fills it
 * at once through createBattleDataForCampaign, which runs each step in a fixed order. Callers can
 * then change the result with setBattleType or the public setEnvironment overload, which replaces
 * any environment the campaign step wrote.
 */
using Sfs2X.Entities.Data;

public class CampaignBattleDataBuilder
{
    private int campaignId;
    private ISFSObject landEnemyData;
    private bool isAttack;
    private bool isCampaign;

    public CampaignBattleDataBuilder(int campaignId, ISFSObject landEnemyData, bool isAttack, bool isCampaign)
    {
        this.campaignId = campaignId;
        this.landEnemyData = landEnemyData;
        this.isAttack = isAttack;
        this.isCampaign = isCampaign;
        battleData = SFSObject.NewInstance();
        createBattleDataForCampaign();
    }

    public ISFSObject battleData { get; private set; }
    /// <summary>
    /// This method is public, so calling it again rewrites the same keys on the same battleData
    /// object. Environment is written only for campaign battles.
    /// </summary>
    public void createBattleDataForCampaign()
    {
        setRightTroopInBattle();
        setLeftTroopInBattle();
        setLandData();
        setOponentName();
        if (isCampaign)
        {
            setEnvironment();
        }
        setSpellData();
        setReward();
        setAnother();
    }

    private void setRightTroopInBattle()
    {
        // The "enemy" field holds JSON text, which is parsed here. o_unit falls back to an empty
        // object when "unit" is null, so that key is always written.
        string enemyDataJson = landEnemyData.GetUtfString("enemy");
        ISFSObject enemyData = SFSObject.NewFromJsonData(enemyDataJson);

        ISFSObject unitData;
        if (enemyData.IsNull("unit"))
        {
            unitData = SFSObject.NewInstance();
        }
        else
        {
            unitData = enemyData.GetSFSObject("unit");
        }
        ISFSObject heroData = enemyData.GetSFSObject("hero");
        ISFSObject building = enemyData.GetSFSObject("building");
        if (building != null)
        {
            // Keys of "building" are numeric ids, and all of them go into o_buildings in key
            // order. hpGate takes the value of an id strictly between 5000 and 6000: key "5003"
            // with value 800 gives hpGate 800. If several ids match, the last one read wins, and
            // if none match, hpGate is 0.
            int[] buildingIds = new int[building.GetKeys().Length];
            int index = 0;
            int buildingHp = 0;
            foreach (string key in building.GetKeys())
            {
                int buildingId = int.Parse(key);
                buildingIds[index] = buildingId;
                if (buildingId > 5000 && buildingId < 6000)
                {
                    buildingHp = building.GetInt(key);
                }
                ++index;
            }
            battleData.PutIntArray("o_buildings", buildingIds);
            battleData.PutInt("hpGate", buildingHp);
        }
        battleData.PutSFSObject("o_unit", unitData);
        if (heroData != null)
        {
            battleData.PutSFSObject("o_hero", heroData);
        }
        if (!enemyData.IsNull("runes"))
        {
            battleData.PutSFSObject("o_runes", enemyData.GetSFSObject("runes"));
        }
    }

    private void setLeftTroopInBattle()
    {
        battleData.PutSFSObject("m_unit", UnitBattleData.getLeft());
        ISFSObject heroes = UnitBattleData.getHeroes();
        if (heroes != null)
        {
            battleData.PutSFSObject("m_hero", heroes);
        }
    }

    public void setBattleType(BattleType type)
    {
        battleData.PutInt("type", (int)type);
    }

    private void setLandData()
    {
        int landId = landEnemyData.GetInt("land_id");
        battleData.PutInt(GameDefine.Land.L_ID_INT, landId);
        // The whole land object is stored as well, so land_data also carries the raw enemy JSON
        // string.
        battleData.PutSFSObject("land_data", landEnemyData);
    }

    private void setOponentName()
    {
        string name = landEnemyData.GetUtfString("name");
        battleData.PutUtfString("name", name);
    }

    private void setEnvironment()
    {
        ISFSObject environment = CampaignEnvironmentUtils.create(campaignId);
        battleData.PutSFSObject("environment", environment);
    }

    /// <summary>
    /// This overwrites "environment", including one set by the campaign step. Place and condition
    /// are stored as their ToString names.
    /// </summary>
    public void setEnvironment(EnvironmentBattle env)
    {
        ISFSObject enviroment = SFSObject.NewInstance();
        enviroment.PutUtfString("place", env.place.ToString());
        enviroment.PutUtfString("condition", env.condition.ToString());
        battleData.PutSFSObject("environment", enviroment);
    }

    private void setSpellData()
    {
        ISFSObject spellData = UnitBattleData.getSpell();
        // The spell key is left out when UnitBattleData returns an object with no keys.
        if (spellData.GetKeys().Length > 0)
        {
            battleData.PutSFSObject("spell", spellData);
        }
    }

    private void setReward()
    {
        ISFSObject reward = SFSObject.NewInstance();
        battleData.PutSFSObject("reward", reward);
    }

    private void setAnother()
    {
        // The attack flag is encoded as the int 1 or 0 rather than as a bool.
        battleData.PutInt("attack", isAttack ? 1 : 0);
        battleData.PutBool("changeQtiUnit", false);
        battleData.PutUtfString("back", BackToSceneType.campaign.ToString());
    }
}
