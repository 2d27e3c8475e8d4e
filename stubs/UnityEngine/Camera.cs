// Stand-in for UnityEngine (Unity engine API): Camera, an orthographic 2D camera with plain screen/world math.
using System.Linq;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public float orthographicSize = 5f, nearClipPlane = 0.3f, farClipPlane = 1000f;
        public bool orthographic = true;
        public Rect rect = new Rect(0, 0, 1, 1);

        public static Camera main => Engine.AllObjects.Where(g => g.tag == "MainCamera" && g.activeInHierarchy)
            .SelectMany(g => g.comps.OfType<Camera>()).FirstOrDefault(c => c.enabled);

        public int pixelWidth => (int)(Screen.width * rect.width);
        public int pixelHeight => (int)(Screen.height * rect.height);
        public float aspect => pixelHeight == 0 ? 1f : pixelWidth / (float)pixelHeight;

        /// <summary>
        /// This stub does orthographic math only, even when orthographic is false, where Unity
        /// would project in perspective.
        /// </summary>
        public Vector3 WorldToScreenPoint(Vector3 p)
        {
            Vector3 c = transform.position;
            return new Vector3((p.x - c.x) / (2f * orthographicSize * aspect) * pixelWidth + pixelWidth / 2f + rect.x * Screen.width,
                (p.y - c.y) / (2f * orthographicSize) * pixelHeight + pixelHeight / 2f + rect.y * Screen.height, p.z - c.z);
        }

        public Vector3 ScreenToWorldPoint(Vector3 s)
        {
            Vector3 c = transform.position;
            return new Vector3(c.x + (s.x - rect.x * Screen.width - pixelWidth / 2f) / pixelWidth * 2f * orthographicSize * aspect,
                c.y + (s.y - rect.y * Screen.height - pixelHeight / 2f) / pixelHeight * 2f * orthographicSize, c.z + s.z);
        }

        public Vector3 ViewportToWorldPoint(Vector3 v) =>
            ScreenToWorldPoint(new Vector3(v.x * pixelWidth + rect.x * Screen.width, v.y * pixelHeight + rect.y * Screen.height, v.z));
    }
}
