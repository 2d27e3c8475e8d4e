/*
 * One row of the achievement list. It keeps its SFSAchievement, forwards it to the
 * AchievementBinder for display, and lets the player claim the reward. Claiming sends an
 * arewardreceive request. The server's claim reply reaches every row, and only the row whose
 * achievement it names updates itself.
 */
using UnityEngine;
using UnityEngine.UI;

[DisallowMultipleComponent]
public class AchievementDialogItem : MonoBehaviour
{
    [SerializeField] Button claimButton;
    [SerializeField] AchievementBinder achievementBinder;
    private SFSAchievement _sfsAchievement;
    public SFSAchievement sfsAchievement 
    { 
        get
        {
            return _sfsAchievement;
        }
        set
        {
            _sfsAchievement = value;
            // Every assignment re-renders the row through the binder.
            achievementBinder.sfsAchievement = value;
        }
    }
    // Start is called before the first frame update
    void Start()
    {
        claimButton.onClick.AddListener(()=>{
            
            SoundEffectController.getIns().spawn(SoundType.Coin_Spawn, false, false);
                
            var message = AchievementMessage.Claim.InputMessage.builder()
                .withAchievementId(sfsAchievement.achievementId)
                .build();
            SmartFoxConnection.getIns().sendRealMessage("arewardreceive", message, false);
            // Disabled right after sending, so repeated taps do not send the same request again.
            claimButton.interactable = false;
        });
        SmartFoxConnection.getIns().sfsAchievementClaimHandler.AddListener(handlAchievementClaimMessage);
    }

    private void OnDestroy()
    {
        // Paired with the subscription in Start, so a destroyed row stops receiving claim replies.
        SmartFoxConnection.getIns().sfsAchievementClaimHandler.RemoveListener(handlAchievementClaimMessage);
    }
    private void handlAchievementClaimMessage(AchievementMessage.Claim.OutputMessage outputMessage)
    {
        // Every row receives every reply, so the id comparison picks out this row's achievement.
        if (outputMessage.updatedSFSAchievement.achievementId == sfsAchievement.achievementId)
        {
            if (HomeSceneController.instance != null)
            {
                HomeSceneController.instance.showFlyableDiamond(outputMessage.rewardedDiamond, this.transform.position, this.transform, true);
                sfsAchievement = outputMessage.updatedSFSAchievement;
            }
        }
    }
}
