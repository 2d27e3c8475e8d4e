/*
 * Typed UnityEvent subclasses, one per battle reply: scout, start, retreat, exit and end for a
 * battle, then get, save and reward claim for battle history.
 */
using UnityEngine.Events;

public class SFSBattleScoutHandler : UnityEvent<BattleMessage.Scout.OutputMessage>{}
public class SFSBattleStartHandler : UnityEvent<BattleMessage.Start.OutputMessage>{}
public class SFSBattleRetreatHandler : UnityEvent<BattleMessage.Retreat.OutputMessage>{}
public class SFSBattleExitHandler : UnityEvent<BattleMessage.Exit.OutputMessage>{}
public class SFSBattleEndHandler : UnityEvent<BattleMessage.End.OutputMessage>{}

/// <summary>
/// History events carry BattleHistoryMessage outputs rather than BattleMessage ones.
/// </summary>
public class SFSBattleHistoryGetHandler : UnityEvent<BattleHistoryMessage.Get.OutputMessage>{}
public class SFSBattleHistorySaveHandler : UnityEvent<BattleHistoryMessage.Save.OutputMessage>{}
public class SFSBattleHistoryClaimRewardHandler : UnityEvent<BattleHistoryMessage.ClaimReward.OutputMessage>{}
