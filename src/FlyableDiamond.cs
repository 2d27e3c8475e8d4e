/*
 * This is the diamond reward that flies across the screen. newInstance loads the prefab from
 * Resources on first use, keeps it in a static field and returns the component of a new copy. On
 * arrival it plays the coin sound and moves lastSiblingTransform, if set, to the end of its
 * sibling order.
 */
using UnityEngine;

public class FlyableDiamond : FlyableObject
{
    private static GameObject prefab = null;
    public const string prefabPath = "Prefabs/Buildings/Fly/Diamond/UI_Diamond";

    public static FlyableDiamond newInstance()
    {
        // The cache is shared by all diamonds. The load is repeated on each call while the cache
        // stays null.
        if (prefab == null)
        {
            prefab = Resources.Load<GameObject>(prefabPath);
            if (prefab == null)
            {
                Debug.LogErrorFormat("Cannot load prefab for {0}", prefabPath);
            }
        }
        GameObject instant = GameObject.Instantiate(prefab);
        return instant.GetComponent<FlyableDiamond>();
    }

    protected override void playCompleteSound()
    {
        SoundEffectController.spawn0(SoundType.Coin);
    }

    protected override void onCompleteLogic()
    {
        if (lastSiblingTransform != null)
        {
            lastSiblingTransform.SetAsLastSibling();
        }
    }
}
