// Stand-in for UnityEngine (Unity engine API): RectTransform (anchors, pivot, size) and RectTransformUtility.
namespace UnityEngine
{
    public class RectTransform : Transform
    {
        public enum Axis { Horizontal, Vertical }

        public Vector2 anchorMin = new Vector2(0.5f, 0.5f), anchorMax = new Vector2(0.5f, 0.5f), pivot = new Vector2(0.5f, 0.5f);
        public Vector2 sizeDelta = new Vector2(100f, 100f);

        Vector2 ParentSize => _parent is RectTransform p ? p.rect.size : Vector2.zero;
        Vector2 AnchorRef
        {
            get
            {
                var pr = _parent is RectTransform p ? p.rect : new Rect(0, 0, 0, 0);
                return new Vector2(pr.x + pr.width * Mathf.Lerp(anchorMin.x, anchorMax.x, pivot.x), pr.y + pr.height * Mathf.Lerp(anchorMin.y, anchorMax.y, pivot.y));
            }
        }

        public Rect rect
        {
            get
            {
                Vector2 ps = ParentSize;
                var size = new Vector2(ps.x * (anchorMax.x - anchorMin.x) + sizeDelta.x, ps.y * (anchorMax.y - anchorMin.y) + sizeDelta.y);
                return new Rect(-pivot.x * size.x, -pivot.y * size.y, size.x, size.y);
            }
        }
        public Vector2 anchoredPosition
        {
            get { Vector2 a = AnchorRef; return new Vector2(lp.x - a.x, lp.y - a.y); }
            set { Vector2 a = AnchorRef; lp = new Vector3(a.x + value.x, a.y + value.y, lp.z); }
        }
        public Vector2 offsetMin
        {
            get => anchoredPosition - Mul(sizeDelta, pivot);
            set { Vector2 max = offsetMax; sizeDelta = max - value; anchoredPosition = value + Mul(sizeDelta, pivot); }
        }
        public Vector2 offsetMax
        {
            get => anchoredPosition + Mul(sizeDelta, Vector2.one - pivot);
            set { Vector2 min = offsetMin; sizeDelta = value - min; anchoredPosition = min + Mul(sizeDelta, pivot); }
        }

        static Vector2 Mul(Vector2 a, Vector2 b) => new Vector2(a.x * b.x, a.y * b.y);

        public void SetSizeWithCurrentAnchors(Axis axis, float size)
        {
            int i = (int)axis;
            var sd = sizeDelta;
            sd[i] = size - ParentSize[i] * (anchorMax[i] - anchorMin[i]);
            sizeDelta = sd;
        }
    }

    public static class RectTransformUtility
    {
        // Overlay canvas: screen pixels are world units, so the local point is the offset from the rect's position.
        public static bool ScreenPointToLocalPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector2 localPoint)
        {
            Vector3 world = cam == null ? (Vector3)screenPoint : cam.ScreenToWorldPoint(screenPoint);
            Vector3 l = rect.InverseTransformPoint(world);
            localPoint = new Vector2(l.x, l.y);
            return true;
        }
    }
}
