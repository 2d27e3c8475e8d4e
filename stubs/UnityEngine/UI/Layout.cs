// Stand-in for UnityEngine.UI (Unity UI): layout groups, ContentSizeFitter, LayoutElement, Shadow and Outline, plain holders.
namespace UnityEngine.UI
{
    /// <summary>
    /// Unity's layout groups also carry padding and child-control settings; only alignment and
    /// spacing exist here.
    /// </summary>
    public abstract class LayoutGroup : MonoBehaviour
    {
        public TextAnchor childAlignment;
    }

    public abstract class HorizontalOrVerticalLayoutGroup : LayoutGroup
    {
        public float spacing;
    }

    public class VerticalLayoutGroup : HorizontalOrVerticalLayoutGroup { }

    public class ContentSizeFitter : MonoBehaviour
    {
        public enum FitMode { Unconstrained, MinSize, PreferredSize }

        public FitMode horizontalFit, verticalFit;
    }

    public class LayoutElement : MonoBehaviour
    {
        public float minWidth = -1f, minHeight = -1f, preferredWidth = -1f, preferredHeight = -1f;
    }

    public class Shadow : MonoBehaviour
    {
        public Color effectColor = new Color(0f, 0f, 0f, 0.5f);
        public Vector2 effectDistance = new Vector2(1f, -1f);
    }

    public class Outline : Shadow { }
}
