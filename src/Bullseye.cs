/*
 * Pooled marker object whose available flag and active state are managed by
 * BullseyeSpawnController; hiding it returns it to that pool.
 */
using UnityEngine;

public class Bullseye : MonoBehaviour {

    [Header("Cho biết object này có đang sử dụng hay không? Dùng cho object pooling.")]
    public bool available = false;

    [Header("Cache lại thông số này để  optimize.")]
    public Transform myTransform;

    /// <summary>
    /// Ẩn và release.
    /// </summary>
    public void hideAndRelease() {
        BullseyeSpawnController.instance.release(this);
    }
}
