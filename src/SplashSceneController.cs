using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Sfs2X.Core;
using Sfs2X.Entities.Data;
using Sfs2X.Requests;

/// <summary>
/// First scene, and the one the game returns to when the connection is lost: sets the language,
/// connects, logs in, loads the player's data and then opens the home scene.
/// </summary>
public class SplashSceneController : MonoBehaviour
{
    const string ZONE = "Rising";
    /// <summary>
    /// Players with no saved login type log in as guests.
    /// </summary>
    const string GUEST_LOGIN_TYPE = "quick";

    public Transform canvasOverlay;

    /// <summary>
    /// Load commands whose replies have not come back yet.
    /// </summary>
    private List<string> pendingReplies = new List<string>();

    void Start()
    {
        LanguageManager.init();
        // After a login from another device the player decides when to take the account back.
        if (RuntimeCenterData.loginByAnotherDevice)
        {
            LoginByAnotherDeviceDialog.show(this);
        }
        else
        {
            clientLogin();
        }
    }

    public void clientLogin()
    {
        RuntimeCenterData.loginByAnotherDevice = false;
        SmartFoxConnection.getIns().connect();
        SmartFoxConnection.AddEventListener(SFSEvent.CONNECTION, onConnection);
        SmartFoxConnection.AddEventListener(SFSEvent.LOGIN, onLogin);
        SmartFoxConnection.AddEventListener(SFSEvent.LOGIN_ERROR, onLoginError);
        SmartFoxConnection.AddEventListener(SFSEvent.EXTENSION_RESPONSE, onLoadReply);
    }

    void OnDestroy()
    {
        SmartFoxConnection.RemoveEventListener(SFSEvent.CONNECTION, onConnection);
        SmartFoxConnection.RemoveEventListener(SFSEvent.LOGIN, onLogin);
        SmartFoxConnection.RemoveEventListener(SFSEvent.LOGIN_ERROR, onLoginError);
        SmartFoxConnection.RemoveEventListener(SFSEvent.EXTENSION_RESPONSE, onLoadReply);
    }

    void onConnection(BaseEvent e)
    {
        if (!(bool)e.Params["success"])
        {
            new CheckConnectionNotify().show();
            Invoke("clientLogin", 3);
            return;
        }
        string loginType = PreferenceManager.getLoginType();
        if (string.IsNullOrEmpty(loginType))
        {
            loginType = GUEST_LOGIN_TYPE;
        }
        // A new player has no player tag yet; the server makes one and returns it in the reply.
        ISFSObject data = SFSObject.NewInstance();
        data.PutUtfString(SFSLoginData.Params.KEY_LOGIN_TYPE_STRING, loginType);
        data.PutUtfString(SFSLoginData.Params.KEY_LOGIN_ID_STRING, PreferenceManager.getThirdPartyId());
        SmartFoxConnection.getConnection().Send(new LoginRequest(PreferenceManager.getPlayerTag(), PreferenceManager.getUserId(), ZONE, data));
    }

    void onLoginError(BaseEvent e)
    {
        SFSLoginErrorData error = new SFSLoginErrorData(e);
        new LoginErrorTracking(error.errorCode).tracking();
        if (error.errorCodeEnum == SFSLoginErrorData.ErrorCode.FORCE_UPDATE)
        {
            InstantDialog.static_Show(new ForceUpdateDialogAdapter(), canvasOverlay);
        }
        else
        {
            Debug.LogError(error.errorMessage);
            Invoke("clientLogin", 3);
        }
    }

    void onLogin(BaseEvent e)
    {
        SFSLoginData loginData = new SFSLoginData((ISFSObject)e.Params["data"]);
        RuntimeCenterData.loginType = loginData.loginType;
        RuntimeCenterData.isNewAccount = loginData.isNewUser;
        RuntimeCenterData.clientLoginTime = GameUtils.getCurrentTimeJava();
        PreferenceManager.saveLoginType(loginData.loginType);
        PreferenceManager.savePlayerTag(loginData.playerTag);
        StartCoroutine(loadPlayer(loginData));
    }

    /// <summary>
    /// Asks for everything the home and world map scenes read and loads the sprite atlases, waits for every
    /// reply (SmartFoxConnection stores them) and atlas, then goes home.
    /// </summary>
    IEnumerator loadPlayer(SFSLoginData loginData)
    {
        pendingReplies.AddRange(new string[] { "get_master_data", "bg", "ug", "sg", "heroGet", "wg", "ag", "inbox_get", "runeGet" });
        SmartFoxConnection.send("get_master_data", SFSObject.NewInstance());
        GlobalService.getHomeBuildings();
        GlobalService.getHomeUnits();
        GlobalService.getHomeSpells();
        GlobalService.getHomeHeroes();
        GlobalService.getWorldMap();
        GlobalService.getAchievement();
        GlobalService.getInbox();
        RuneManager.instance.requestRuneGet();
        GlobalService.joinRoomGlobal();
        AtlasController.instance.preload();
        bool serverTimeKnown = false;
        new GetCurrentServerTimeTask("server_time", () => serverTimeKnown = true);
        yield return new WaitUntil(() => serverTimeKnown && pendingReplies.Count == 0 && AtlasController.instance.isAllResourceLoaded);

        // The level tracking reads the login count that LoginTracking saves, so it runs after it.
        new UALoginTracking(loginData.loginType).track();
        new LoginTracking(loginData.loginType).tracking();
        LoginCountPerUserLevel.instance.track();
        if (loginData.isNewUser)
        {
            new UANewUserTracking().track();
            NewUserFunnelTracking.instance.trackingNewUser(loginData.loginType);
        }
        ScreenManager.ShowHomeScene();
    }

    void onLoadReply(BaseEvent e)
    {
        pendingReplies.Remove((string)e.Params["cmd"]);
    }
}
