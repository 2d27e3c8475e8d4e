using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Every scene change goes through here, so currentSceneName always names the scene being shown.
/// </summary>
public class ScreenManager
{
    private static string _currentSceneName = "SplashScene";
    public static string currentSceneName { get { return _currentSceneName; } }

    public static void ShowSplashScene() { show("SplashScene"); }
    public static void ShowHomeScene() { show("HomeScene"); }
    public static void ShowWorldMapScene() { show("WorldMapScene"); }
    public static void ShowCampaignScene() { show("CampaignScene"); }
    public static void ShowBatleScene() { show("BattleScene"); }

    /// <summary>
    /// The tutorial battle runs in the normal battle scene.
    /// </summary>
    public static void showBattleScene4Tutorial() { show("BattleScene"); }

    static void show(string sceneName)
    {
        _currentSceneName = sceneName;
        SceneManager.LoadScene(sceneName);
        // The connection object survives the change, so it can tell the new scene once it is up.
        SmartFoxConnection.getIns().StartCoroutine(tellSceneChanged(sceneName));
    }

    /// <summary>
    /// The scene is loaded on the next frame; its objects that care are told the new name then.
    /// </summary>
    static IEnumerator tellSceneChanged(string sceneName)
    {
        yield return null;
        foreach (WorldMapSceneController controller in Object.FindObjectsOfType<WorldMapSceneController>())
        {
            controller.onSceneChanged(sceneName);
        }
        foreach (EnvironmentLand land in Object.FindObjectsOfType<EnvironmentLand>())
        {
            land.onSceneChanged(sceneName);
        }
    }
}
