using Sfs2X.Core;
using Sfs2X.Entities.Data;

/// <summary>
/// Swaps the enemy of a world land ("enemychange") and hands the reply to the world map.
/// </summary>
public class ChangeEnemyController
{
    private static ChangeEnemyController _instance;

    public static ChangeEnemyController instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new ChangeEnemyController();
            }
            return _instance;
        }
    }

    /// <summary>
    /// An enemy may be changed when its level is above the player's by more than the allowed gap,
    /// or when it has stayed on the land longer than the allowed interval.
    /// </summary>
    public bool canChangeEnemy(int level, ISFSObject landData)
    {
        MBattleConstant constant = MasterDataController.instance.battleConstant;
        long updateTime = new TorlaLia.SFSLand(landData).updateTime;
        return level - SmartFoxConnection.playerLevel > constant.changableLandLevelGap
            || SmartFoxConnection.serverTime - updateTime > constant.changableLandInterval;
    }

    public void sendChangeEnemyRequestToServer(int landId, int landType)
    {
        SmartFoxConnection.AddEventListener(SFSEvent.EXTENSION_RESPONSE, onExtensionResponse);
        GlobalService.changeEnemy(landId, landType);
    }

    private void onExtensionResponse(BaseEvent e)
    {
        if ("enemychange".Equals(e.Params["cmd"]))
        {
            SmartFoxConnection.RemoveEventListener(SFSEvent.EXTENSION_RESPONSE, onExtensionResponse);
            if (WorldMapSceneController.instance != null)
            {
                WorldMapSceneController.instance.HandleChangeWorldMapLand((ISFSObject)e.Params["params"]);
            }
        }
    }
}
