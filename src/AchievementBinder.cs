/*
 * Fills an achievement row's widgets from one SFSAchievement and raises UnityEvents describing its
 * state. All the work happens in the write-only sfsAchievement setter. Each assigned widget is
 * updated and unassigned ones are skipped. Then one reward event and one completion event fire, so
 * the scene can toggle objects without code. nextIndex counts finished tiers, with 3 meaning all
 * three are done.
 */
using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

[DisallowMultipleComponent]
public class AchievementBinder : MonoBehaviour
{
    [SerializeField] private StarImageList starImageList;
    [SerializeField] private Text achievementNameText;
    [SerializeField] private Text achievementProcessText;
    [SerializeField] private Slider achievementProcessSlider;
    [SerializeField] private Text achievementDescriptionText;
    [SerializeField] private Text nextRewardText;
    [SerializeField] private Text achievedRewardText;
    
    /// <summary>
    /// The events come in two exclusive pairs: each assignment fires exactly one of
    /// OnHaveReward/OnEmptyReward and one of OnComplete/OnNotComplete, the reward pair first.
    /// </summary>
    [Serializable]public class OnComplete : UnityEvent{}
    [SerializeField] private OnComplete onComplete = new OnComplete();
    [Serializable]public class OnNotComplete : UnityEvent{}
    [SerializeField] private OnNotComplete onNotComplete = new OnNotComplete();
    [Serializable]public class OnHaveReward : UnityEvent{}
    [SerializeField] private OnHaveReward onHaveReward = new OnHaveReward();
    [Serializable]public class OnEmptyReward : UnityEvent{}
    [SerializeField] private OnEmptyReward onEmptyReward = new OnEmptyReward();

    public SFSAchievement sfsAchievement
    {
        set
        {
            // Caps the tier at the last one, so a fully finished achievement (nextIndex 3) still
            // reads tier 2's target and reward instead of indexing past the arrays.
            var tierIndex = Math.Min(value.nextIndex, 3 - 1);
            var complete = value.mAchievement.complete[tierIndex];
            var reward = value.mAchievement.reward[tierIndex];
            if (starImageList != null)
            {
                starImageList.lightStarCount = value.nextIndex;
            }
            if (achievementNameText != null)
            {
                achievementNameText.text = AchievementTitleResolver.resolve(value.achievementId).getText();
            }
            if (achievementProcessText != null)
            {
                achievementProcessText.text = value.currentTotal + "/" + complete;
            }
            if (achievementProcessSlider != null)
            {
                // The float cast avoids integer division; a total of 4 against a target of 10
                // gives 0.4 rather than 0.
                achievementProcessSlider.value = (float)value.currentTotal / complete;
            }
            if (achievementDescriptionText != null)
            {
                if (value.nextIndex < 3)
                {
                    // The text key combines achievementId with nextIndex, so each unfinished tier
                    // gets its own description.
                    achievementDescriptionText.text = AchievementDesResolver.resolve(value.achievementId + value.nextIndex).getText();
                } else {
                    achievementDescriptionText.text = new AchievementCompletedLanguage().getText();
                }
            } 
            if (nextRewardText != null)
            {
                nextRewardText.text = reward + "";
            }
            if (achievedRewardText != null)
            {
                achievedRewardText.text = value.diamondReward + "";
            }
            if (value.diamondReward > 0)
            {
                onHaveReward.Invoke();
            }
            else
            {
                onEmptyReward.Invoke();
            }
            if (value.nextIndex < 3)
            {
                onNotComplete.Invoke();
            }
            else {
                onComplete.Invoke();
            }
        }
    }
}
