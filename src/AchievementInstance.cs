using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Opens the achievements dialog of the older home code, one AchieventItem row per achievement of
/// the player ("ag"). The open dialog is kept in cache, so a second tap brings the same one back.
/// </summary>
public class AchievementInstance
{
    const string DIALOG_PATH = "Prefabs/Dialogs/AchievementDialog/AchievementDialog";
    const string ITEM_PATH = "Prefabs/Dialogs/AchievementDialog/AchievementItem";

    private static AchievementInstance _instance;

    public static AchievementInstance instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new AchievementInstance();
            }
            return _instance;
        }
    }

    /// <summary>
    /// The dialog while it lives; a closed (destroyed) dialog compares equal to null.
    /// </summary>
    public GameObject cache;

    public void layoutUI(Transform parent)
    {
        if (cache == null)
        {
            cache = Object.Instantiate(Resources.Load<GameObject>(DIALOG_PATH));
            Achievements controller = cache.GetComponent<Achievements>();
            Transform content = cache.GetComponent<ScrollRect>().content;
            GameObject itemPrefab = Resources.Load<GameObject>(ITEM_PATH);
            foreach (SFSAchievement achievement in SmartFoxConnection.getIns().userAchievementMap.Values)
            {
                GameObject item = Object.Instantiate(itemPrefab);
                new SetParentJob(item.transform, content).exe();
                item.GetComponent<AchieventItem>().setData(achievement.achievementId.ToString(), controller, achievement.achievement);
            }
        }
        new SetParentJob(cache.transform, parent).exe();
        cache.SetActive(true);
    }
}
