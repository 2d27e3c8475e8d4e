/*
 * Loads an icon prefab asynchronously from a Resources path and, once it has loaded, instantiates
 * it as a child of this object; setting a new path destroys the previous icon first.
 */
using UnityEngine;

public class UnitIconPlaceHolderBehaviour : MonoBehaviour
{
    private ResourceRequest resourceRequest;
    private string prefabPath;
    private GameObject iconObj;

    public void setPrefabPath(string prefabPath)
    {
        cleanIcon();
        this.prefabPath = prefabPath;
        resourceRequest = Resources.LoadAsync(prefabPath);
    }

    private void cleanIcon()
    {
        if (iconObj != null)
        {
            Destroy(iconObj);
        }
    }

    private void Update()
    {
        if (resourceRequest != null && resourceRequest.isDone)
        {

            var prefab = resourceRequest.asset as GameObject;
            iconObj = Instantiate(prefab) as GameObject;
            iconObj.transform.SetParent(transform, false);
            // Clearing the request makes each load instantiate once; a path set again before
            // completion replaces the pending request, so only the latest one is instantiated.
            resourceRequest = null;
        }
    }
}
