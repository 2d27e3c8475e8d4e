/*
 * This is the food reward that flies across the screen. newInstance loads the UI_Food prefab once,
 * caches it in a static field and instantiates a copy per call. Arrival plays the coin sound and
 * runs no further completion logic.
 */
using UnityEngine;

public class FlyableFood : FlyableObject
{
    private static GameObject prefab = null;
    public const string prefabPath = "Prefabs/Buildings/Wheatfield/Food/UI_Food";

    public static FlyableFood newInstance()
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
        return instant.GetComponent<FlyableFood>();
    }

    protected override void playCompleteSound()
    {
        SoundEffectController.spawn0(SoundType.Coin);
    }

    protected override void onCompleteLogic()
    {
    }
}
