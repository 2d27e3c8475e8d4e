/*
 * This is the experience star that flies across the screen. The static newInstance loads and
 * caches the UI_Star prefab on first call, then instantiates it each time. Completion plays the
 * coin sound and does nothing more.
 */
using UnityEngine;

public class FlyableXP : FlyableObject
{
    private static GameObject prefab = null;
    public const string prefabPath = "Prefabs/Buildings/Fly/Exp/UI_Star";

    public static FlyableXP newInstance()
    {
        if (prefab == null)
        {
            prefab = Resources.Load<GameObject>(prefabPath);
            if (prefab == null)
            {
                Debug.LogErrorFormat("Cannot load prefab for {0}", prefabPath);
            }
        }
        GameObject instant = GameObject.Instantiate(prefab);
        return instant.GetComponent<FlyableXP>();
    }

    protected override void playCompleteSound()
    {
        SoundEffectController.spawn0(SoundType.Coin);
    }

    protected override void onCompleteLogic()
    {
    }
}
