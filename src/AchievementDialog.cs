/*
 * Loads the item prefab asynchronously from Resources and, once it is loaded, adds one item under
 * content for each achievement in the connection's userAchievementMap.
 */
using UnityEngine;

[DisallowMultipleComponent]
public class AchievementDialog : MonoBehaviour
{
    [SerializeField] Transform content;
    [SerializeField] string achievementDialogItemPath;
    ResourceRequest resourceRequest;
    // Start is called before the first frame update
    void Start()
    {
        resourceRequest = Resources.LoadAsync(achievementDialogItemPath);
    }

    private void Update()
    {
        if (resourceRequest != null && resourceRequest.isDone)
        {
            onItemPrefabLoaded(resourceRequest.asset as GameObject);
            // Clearing the request makes Update build the list only once.
            resourceRequest = null;
        }
    }

    private void onItemPrefabLoaded(GameObject prefab)
    {
        foreach(var item in SmartFoxConnection.getIns().userAchievementMap)
        {
            var achievementDialogItem = GameObject.Instantiate<GameObject>(prefab);
            // Passing false keeps the prefab's local layout values instead of preserving its world
            // position.
            achievementDialogItem.transform.SetParent(content, false);
            achievementDialogItem.GetComponent<AchievementDialogItem>().sfsAchievement = item.Value;
        }
    }
}
