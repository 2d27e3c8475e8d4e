/*
 * Concrete UnityEvent subclasses for the achievement get, claim, change and reward replies, giving
 * each reply kind its own typed event.
 */
using Sfs2X.Entities.Data;
using UnityEngine.Events;

public class SFSAchievementGetHandler : UnityEvent<AchievementMessage.Get.OutputMessage>{}
public class SFSAchievementClaimHandler : UnityEvent<AchievementMessage.Claim.OutputMessage>{}
public class SFSAchievementChangeHandler : UnityEvent<AchievementMessage.Change.OutputMessage>{}
public class SFSAchievementRewardHandler : UnityEvent<AchievementMessage.Reward.OutputMessage>{}
