/*
 * Hides the lucky-key object each time this component is enabled.
 */
using UnityEngine;

public class LuckyKeyController : MonoBehaviour
{
    public GameObject go_LuckyKey;
    void OnEnable()
    {
        go_LuckyKey.SetActive(false);
    }
}
