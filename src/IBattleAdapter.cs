/*
 * Contract between the battle scene and whatever supplies its data and handles its results. Battle
 * setup is read through get-only properties, mostly SmartFoxServer ISFSObject values, with int
 * arrays for buildings, spells and tips. The init methods return void except initPlayerRuneData.
 * The change methods for units, heroes, gate and tower return bool. The start, end, casualty,
 * replay and exit calls report how the battle goes. canStartBattle is the only settable member.
 */
using System.Collections.Generic;
using Sfs2X.Entities.Data;
using Sfs2X.Requests;
using UnityEngine;

public interface IBattleAdapter
{
    // Common data
    ISFSObject battleData { get; }
    int landId { get; }
    BattleType battleType { get; }
    /// <summary>
    /// playerSide and blueSide (below) are separate members, so the player's side need not be the
    /// blue one.
    /// </summary>
    UnitSide playerSide { get; }
    string playerNickName { get; }

    string oponentNickName { get; }
    int oponentLevel { get; }

    /// <summary>
    /// The entry cost is split into a type string and an int amount.
    /// </summary>
    string battleCostType { get; }
    int battleCostValue { get; }

    bool isTutorialBattle { get; }
    int tutorialBattleStep { get; }

    // Transition data
    string back2Scene { get; }
    bool allowReviewStage { get; }
    bool foodHUDActive { get; }
    bool goldHUDActive { get; }
    bool holygrailHUDActive { get; }
    bool turnHUDActive { get; }
    bool allowBuyFood { get; }
    bool allowBuyMana { get; }
    ISFSObject reward { get; }
    string enemyPlayerTag { get; }
    BaseRandomAdapter randomAdapter { get; }
    bool isReplayBattle { get; }

    // Other data
    UnitSide blueSide { get; }
    /// <summary>
    /// Units are exposed both by screen side and by owner, as separate ISFSObject members.
    /// </summary>
    ISFSObject leftUnitInBattle { get; }
    ISFSObject rightUnitInBattle { get; }
    ISFSObject playerUnitInBattle { get; }
    ISFSObject opponentUnitInBattle { get; }
    ISFSObject playerUnits { get; }

    /// <summary>
    /// One group per army type, matching the four change methods and the four max quantities below.
    /// </summary>
    ISFSObject playerInfantry { get; }
    ISFSObject playerSupporter { get; }
    ISFSObject playerSkirmisher { get; }
    ISFSObject playerCavalry { get; }

    ISFSObject leftHeroInBattle { get; }
    ISFSObject rightHeroInBattle { get; }
    ISFSObject playerHeroInBattle { get; }
    ISFSObject playerHeroes { get; }

    ISFSObject playerInfantryHeroes { get; }
    ISFSObject playerSupporterHeroes { get; }
    ISFSObject playerSkirmisherHeroes { get; }
    ISFSObject playerCavalryHeroes { get; }

    int spellMana { get; }
    ISFSObject spellSFSObject { get; }

    int[] spellIDArray { get; }
    BaseUserAction userActions { get; }

    int[] leftBuildings { get; }
    int[] rightBuildings { get; }
    ISFSObject playerGate { get; }
    ISFSObject playerTower { get; }

    ISFSObject leftRunes { get; }
    ISFSObject rightRunes { get; }

    ISFSObject environment { get; }
    BattleCondition battleCondition { get; }
    BattlePlace battlePlace { get; }

    bool allowChangeUnitQuantity { get; }
    int infantryUnitMaxQuantity { get; }
    int supporterUnitMaxQuantity { get; }
    int skirmisherUnitMaxQuantity { get; }
    int cavalryUnitMaxQuantity { get; }

    int[] tips_id { get; }

    /// <summary>
    /// Only initPlayerRuneData returns its result; the other init methods return void.
    /// </summary>
    void initCommonData();
    void initBattleUnitData();
    void initPlayerUnitData();
    void initBattleHeroData();
    void initPlayerHeroData();
    void initBattleBuildingData();
    void initPlayerBuildingData();
    void initBattleSpellData();
    void initBattleRuneData();
    ISFSObject initPlayerRuneData();
    void initBattleEnvironment();

    int getPlayerUnitInBattle(ArmyType armyType);
    /// <summary>
    /// Change methods return a bool the caller can test; unit changes take an id and a count, while
    /// hero, gate and tower changes take only an id.
    /// </summary>
    bool changeUnit(int newUnitId, int number);
    bool changeInfantry(int unitId, int number);
    bool changeSupporter(int unitId, int number);
    bool changeSkirmisher(int unitId, int number);
    bool changeCavalry(int unitId, int number);
    bool changeHero(int newHeroId);
    bool changeInfantryHero(int newHeroId);
    bool changeSupporterHero(int newHeroId);
    bool changeSkirmisherHero(int newHeroId);
    bool changeCavalryHero(int newHeroId);
    int getGateHP();
    bool changeGate(int newGateId);
    bool changeTower(int newTowerId);

    ISFSObject getUnitData(int unitId);
    ISFSObject getHeroData(int heroId);
    ISFSObject getTowerData(int towerId);
    ISFSObject getGateData(int gateId);

    int addMana(int value);
    bool allowSpellStage();
    void addSpellAction(int spellId, Vector3 pos);
    bool canShowWarShip(ArmyType armyType);
    bool alertFullGoldStorage();
    /// <summary>
    /// checkSendStartBattle is a separate bool query, since sendStartBattle returns nothing.
    /// </summary>
    bool checkSendStartBattle();
    void sendStartBattle(StartBattleAction startBattleAction);
    /// <summary>
    /// Both end calls take the same arguments: each side's unit list and the winning side.
    /// </summary>
    void clientEndBattle(List<UnitV2> leftUnit, List<UnitV2> rightUnit, UnitSide winSide);
    void sendEndBattle(List<UnitV2> leftUnit, List<UnitV2> rightUnit, UnitSide winSide);

    ISFSObject myCasualty { get; }
    /// <summary>
    /// Both casualty updates take an ISFSObject of the same type that myCasualty exposes.
    /// </summary>
    void updateCasualty(ISFSObject myCasualty);
    void updateCasualtyEveryTurn(ISFSObject myCasualty);

    void saveReplay(UnitSide winSide);
    void exitBattle();
    void onPlayerRetreat();
    void onPlayerBack();
    void continueBattle(ContinueBattleAction continueBattleAction);

    // WarShip
    ISFSObject getWarShipData(int buildingId);

    int getPlayerBattleCost();

    int getPlayerChangeEnemyCost();

    // Ask for Help
    string getAskForHelpBattleData();

    eCanStartBattle canStartBattle { get; set; }
}
