/*
 * Builds a battle entirely from the supplied battleData: units from "myUnitData", heroes from
 * "myHeroes", gates and towers from "myGateTowerData" and warships from "myBuildings". Starting is
 * never blocked, the full-gold-storage alert is off, and setPlayerSide lets the caller pick the
 * player's side.
 */
using Sfs2X.Entities;
using Sfs2X.Entities.Data;
using UnityEngine;

public class TestBattleAdapter : BaseBattleAdapter
{
    public TestBattleAdapter(ISFSObject battleData) : base(battleData)
    {
    }

    public override string playerNickName
    {
        get
        {
            return SmartFoxConnection.nickname;
        }
    }

    /// <summary>
    /// Each "myUnitData" entry holds "unitId" and "num". Every unit goes into playerUnits and also
    /// into the bucket for its army type; other army types appear only in playerUnits. Example:
    /// {"0":{"unitId":101,"num":5}} with 101 an Infantry unit gives playerUnits["101"]=5 and
    /// playerInfantry["101"]=5.
    /// </summary>
    public override void initPlayerUnitData()
    {
        playerInfantry = SFSObject.NewInstance();
        playerSupporter = SFSObject.NewInstance();
        playerSkirmisher = SFSObject.NewInstance();
        playerCavalry = SFSObject.NewInstance();
        playerUnits = SFSObject.NewInstance();

        ISFSObject myUnitData = battleData.GetSFSObject("myUnitData");
        string[] unitDKeys = myUnitData.GetKeys();

        string key = string.Empty;
        int keyInt = 0;
        int pos = 0;
        int unitId = 0;
        ArmyType armyType = ArmyType.None;
        int quantity = 0;

        for (int i = 0; i < unitDKeys.Length; i++)
        {
            key = unitDKeys[i];
            // Entry keys must be numeric strings, because int.Parse throws on anything else.
            keyInt = int.Parse(key);

            ISFSObject unitData = myUnitData.GetSFSObject(key);
            unitId = unitData.GetInt("unitId");
            armyType = UnitManager.armyTypeOf(unitId);
            quantity = unitData.GetInt("num");
            //填充类型

            playerUnits.PutInt(unitId.ToString(), quantity);
            if (armyType == ArmyType.Infantry)
            {
                playerInfantry.PutInt(unitId.ToString(), quantity);
            }
            else if (armyType == ArmyType.Supporter)
            {
                playerSupporter.PutInt(unitId.ToString(), quantity);
            }
            else if (armyType == ArmyType.Skirmisher)
            {
                playerSkirmisher.PutInt(unitId.ToString(), quantity);
            }
            else if (armyType == ArmyType.Cavalry)
            {
                playerCavalry.PutInt(unitId.ToString(), quantity);
            }
            else
            {
            }
        }
    }

    /// <summary>
    /// Hero keys are hero ids, and HeroManager's type picks the bucket: 1 infantry, 2 skirmisher, 3
    /// supporter, 4 cavalry. Other types stay only in playerHeroes. Each bucket keeps the hero's
    /// int array unchanged.
    /// </summary>
    public override void initPlayerHeroData()
    {
        playerInfantryHeroes = SFSObject.NewInstance();
        playerSupporterHeroes = SFSObject.NewInstance();
        playerSkirmisherHeroes = SFSObject.NewInstance();
        playerCavalryHeroes = SFSObject.NewInstance();

        playerHeroes = battleData.GetSFSObject("myHeroes");
        string[] heroKeys = playerHeroes.GetKeys();
        string key = string.Empty;
        int keyInt = 0;
        int heroType = 0;
        int[] heroDataArray = null;
        for (int i = 0; i < heroKeys.Length; i++)
        {
            key = heroKeys[i];
            keyInt = int.Parse(key);
            heroType = HeroManager.getHeroTypeByHero(keyInt);

            heroDataArray = playerHeroes.GetIntArray(key);
            if (heroType == 1)
            {
                playerInfantryHeroes.PutIntArray(key, heroDataArray);
            }
            else if (heroType == 3)
            {
                playerSupporterHeroes.PutIntArray(key, heroDataArray);
            }
            else if (heroType == 2)
            {
                playerSkirmisherHeroes.PutIntArray(key, heroDataArray);
            }
            else if (heroType == 4)
            {
                playerCavalryHeroes.PutIntArray(key, heroDataArray);
            }
            else
            {
            }
        }
    }

    /// <summary>
    /// bi / 10 selects gates (5) or towers (6), and each entry is stored under bi * 100 + bl with
    /// the value 1. Example: bi 53 and bl 7 give posType 5 and key "5307" in playerGate; bi 61 and
    /// bl 12 give key "6112" in playerTower.
    /// </summary>
    public override void initPlayerBuildingData()
    {
        ISFSObject myBuildingData = battleData.GetSFSObject("myGateTowerData");

        playerGate = SFSObject.NewInstance();
        playerTower = SFSObject.NewInstance();

        string[] buildingDKeys = myBuildingData.GetKeys();

        string dkey = string.Empty;
        int bi = 0;
        int posType = 0;
        int bl = 0;
        int pos = 0;
        ISFSObject buildingData = null;

        for (int i = 0; i < buildingDKeys.Length; i++)
        {
            dkey = buildingDKeys[i];
            buildingData = myBuildingData.GetSFSObject(dkey);
            bi = buildingData.GetInt("bi");//建筑ID
            bl = buildingData.GetInt("bl");//建筑等级
            posType = bi / 10;

            pos = bi * 100 + bl;
            if (posType == 5)
            {
                playerGate.PutInt(pos.ToString(), 1);
            }
            else if (posType == 6)
            {
                playerTower.PutInt(pos.ToString(), 1);
            }
            else
            {
            }
        }
    }

    /// <summary>
    /// Returns a level-1 building when there is no global building data or no matching
    /// "myBuildings" entry. Otherwise it returns a copy of the entry with "bl" raised to at least
    /// 1.
    /// </summary>
    public override ISFSObject getWarShipData(int buildingId)
    {
        if (RuntimeCenterData.myBuildingData == null)
        {
            return BuildingManager.createBuilding(buildingId, 1);
        }
        ISFSObject warship = battleData.GetSFSObject("myBuildings").GetSFSObject(buildingId.ToString());
        if (warship == null)
        {
            return BuildingManager.createBuilding(buildingId, 1);
        }
        // The copy lets the level adjustment leave battleData untouched.
        ISFSObject sfsObj = SFSObject.NewFromJsonData(warship.ToJson());
        int bl = sfsObj.GetInt("bl");
        if (bl <= 0)
        {
            sfsObj.PutInt("bl", 1);
        }
        return sfsObj;
    }

    public override int getPlayerBattleCost()
    {
        return UserController.getUserCost(SmartFoxConnection.getMe(), battleCostType);
    }

    public override void addSpellAction(int spellId, Vector3 pos)
    {
        userActions.addAction(spellId, pos);
    }

    /// <summary>
    /// Assembles the same keys as the normal replay object (random state, actions, runes, names,
    /// result, side) whenever the random adapter is a NormalRandomAdapter.
    /// </summary>
    public override void saveReplay(UnitSide winSide)
    {
        if (randomAdapter is NormalRandomAdapter)
        {
            string json = battleData.ToJson();
            ISFSObject o = SFSObject.NewFromJsonData(json);
            o.PutSFSObject("random_data", (randomAdapter as NormalRandomAdapter).toSFSObject());
            o.PutSFSArray("user_action_data", (userActions as BattleUserAction).toSFSArray());
            if (leftRunes != null)
            {
                o.PutSFSObject("m_runes", leftRunes);
            }
            if (rightRunes != null)
            {
                o.PutSFSObject("o_runes", rightRunes);
            }
            o.PutUtfString("name", SmartFoxConnection.nickname);
            o.PutUtfString("e_tag", SmartFoxConnection.playerTag);
            bool isWin = (playerSide == winSide);
            o.PutBool("result", isWin);
            o.PutBool("player_side", playerSide == UnitSide.Left ? true : false);
        }
    }

    public override bool checkSendStartBattle()
    {
        return true;
    }

    public override bool alertFullGoldStorage()
    {
        return false;
    }

    /// <summary>
    /// Lets test code choose the side before the battle starts.
    /// </summary>
    public void setPlayerSide(UnitSide side)
    {
        playerSide = side;
    }
}
