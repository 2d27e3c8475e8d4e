/*
 * Keeps the last awakened instance in a static field so other code can show or hide its object,
 * which starts hidden.
 */
using UnityEngine;

public class CameraDevide : MonoBehaviour
{
    public static CameraDevide ins;

    private void Awake()
    {
        ins = this;
        disable();
    }

    /// <summary>
    /// Needs Awake to have set ins first.
    /// </summary>
    public static void disable() {
        ins.gameObject.SetActive(false);
    }

    public static void enable() {
        ins.gameObject.SetActive(true);
    }
}
