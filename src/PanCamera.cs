using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Put on scene objects so that dragging across them pans the main camera, as dragging the
/// ground does. Disabled objects pass no drag (the tutorial uses this to lock the camera).
/// </summary>
public class PanCamera : MonoBehaviour, IDragHandler
{
    public void OnDrag(PointerEventData eventData)
    {
        if (!enabled)
        {
            return;
        }
        Camera cam = MainCamera.cam;
        // Screen pixels to world units of the orthographic camera.
        float unit = cam.orthographicSize * 2f / cam.pixelHeight;
        cam.transform.position -= new Vector3(eventData.delta.x * unit, eventData.delta.y * unit, 0);
    }
}
