using UnityEngine;

public class CameraController : MonoBehaviour {

    [Header("Cache để optimize. Nên gán từ inspector.")]
    public Transform myTransform;

    [Header("Cache camera component (optimize).")]
    public new Camera camera;

    Vector3 topLeft = new Vector3();
    Vector3 topRight = new Vector3();
    Vector3 widthDistance = new Vector3();
    float lastCameraSize;

    /// <summary>
    /// Hàm khởi tạo. Override để init lại từ child.
    /// </summary>
    public virtual void init () {
        
    }

    public void disable() {
        gameObject.SetActive(false);
    }

    public void enable() {
        gameObject.SetActive(true);
    }

    /// <summary>
    /// Visible world width along the top edge. An orthographic size of 5 at 16:9 gives about 17.8
    /// units.
    /// </summary>
    public float getCameraWorldXWidth() {
        // khác thì mới tính ra giá trị mới.
        if ( camera.orthographicSize != lastCameraSize ) {
            topRight = camera.ViewportToWorldPoint(new Vector3(1f, 1, camera.nearClipPlane));
            topLeft = camera.ViewportToWorldPoint(new Vector3(0, 1, camera.nearClipPlane));
            widthDistance = topRight - topLeft;

            return widthDistance.x;
        } else {
            // giống thì đã tính rồi, thì dùng cache.
            return widthDistance.x;
        }
    }

}
