/*
 * Listens for achievement change and reward messages for as long as it exists. On a reward it
 * spawns an unlock effect under itself that shows the achievement's name.
 */
using UnityEngine;

[DisallowMultipleComponent]
public class AchievementNotificationBehaviour : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        SmartFoxConnection.getIns().sfsAchievementChangeHandler.AddListener(handleAchievementChangeMessage);
        SmartFoxConnection.getIns().sfsAchievementRewardHandler.AddListener(handleAchievementRewardMessage);
    }

    private void OnDestroy()
    {
        SmartFoxConnection.getIns().sfsAchievementChangeHandler.RemoveListener(handleAchievementChangeMessage);
        SmartFoxConnection.getIns().sfsAchievementRewardHandler.RemoveListener(handleAchievementRewardMessage);
    }

    private void handleAchievementChangeMessage(AchievementMessage.Change.OutputMessage outputMessage)
    {
    }

    private void handleAchievementRewardMessage(AchievementMessage.Reward.OutputMessage outputMessage)
    {
        // The name comes from master data looked up by the updated achievement's id.
        var achievementName = MasterDataController.instance.achievementDatas[outputMessage.updatedSFSAchievement.achievementId].name;
        GameObject prefab = Resources.Load<GameObject>("Prefabs/Buildings/EffectAchievement/EffectAchievement");
        GameObject pre = GameObject.Instantiate<GameObject>(prefab);
        UnlockAchievement comp = pre.GetComponent<UnlockAchievement>();
        // Passes the updated achievement's nextIndex and name to the effect, then parents it under
        // this object with its local layout kept.
        comp.setData(outputMessage.updatedSFSAchievement.nextIndex, achievementName);
        pre.transform.SetParent(this.transform, false);
    }
}
