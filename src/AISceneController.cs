/*
 * Requests a single-player arena match from the SmartFox server and, when the extension reply
 * arrives, resolves it into the current battle adapter and loads the battle scene behind a cloud
 * cover. Start registers the response handler before sending the request.
 */
using UnityEngine;
using UnityEngine.UI;
using Sfs2X;
using Sfs2X.Entities.Data;
using Sfs2X.Requests;



public class AISceneController : RisingMonoBehaviour
{
    private ISFSArray battleDatas;

    private int index = 0;

    private static AISceneController _instance;
    public static AISceneController instance { get { return _instance; } }

    void Awake()
    {
        _instance = this;
    }

	void Start()
	{
        // Without a connection no request can be sent, so the scene falls back to the splash
        // screen.
        if (!SmartFoxConnection.isConnected)
        {
            ScreenManager.ShowSplashScene();
            return;
        }
        addExtensionResponseHandler();

        matchmakingAI();
	}

    public void clickOnUI()
    {
        matchmakingAI();
    }


    /// <summary>
    /// The cmd is not checked, so every extension response is treated as a matchmaking result.
    /// </summary>
    protected override void handleExtensionResponse(string cmd, ISFSObject data)
    {
        handleMatchMakingAI(data);

        Invoke("startBattle", 0.5f);
    }


    private void handleMatchMakingAI(ISFSObject o)
    {
        startBattle(o);
    }

    private void startBattle(ISFSObject battleData)
    {
        // The adapter is stored in static RuntimeCenterData before the scene switch.
        RuntimeCenterData.currentBattleAdpater = BattleAdapterResolver.resolve(battleData);

		CloudCoverController.show0(CloudCoverController.Anims.cover, null);
		ScreenManager.ShowBatleScene();
    }

    private void matchmakingAI()
    {
        // The request carries an empty parameter object.
        var request = new ExtensionRequest("arena_single", SFSObject.NewInstance());
        SmartFoxConnection.getConnection().Send(request);
    }

}
