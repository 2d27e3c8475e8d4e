// Stand-in for UnityEngine.Rendering (Unity engine API): SortingGroup, a plain holder of its sorting values.
namespace UnityEngine.Rendering
{
    public class SortingGroup : Behaviour
    {
        public string sortingLayerName = "Default";
        public int sortingOrder;
    }
}
