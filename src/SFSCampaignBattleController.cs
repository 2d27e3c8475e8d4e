/*
 * Typed UnityEvent subclasses for campaign replies: one for campaign start, five for the campaign
 * battle scout, start, end, exit and retreat, and two for battle history.
 */
using UnityEngine.Events;

public class SFSCampaignStartHandler : UnityEvent<CampaignMessage.Start.OutputMessage> { }
public class SFSCampaignBattleScoutHandler : UnityEvent<CampaignBattleMessage.Scout.OutputMessage> { }
public class SFSCampaignBattleStartHandler : UnityEvent<CampaignBattleMessage.Start.OutputMessage> { }
public class SFSCampaignBattleEndHandler : UnityEvent<CampaignBattleMessage.End.OutputMessage> { }
public class SFSCampaignBattleExitHandler : UnityEvent<CampaignBattleMessage.Exit.OutputMessage> { }
public class SFSCampaignBattleRetreatHandler : UnityEvent<CampaignBattleMessage.Retreat.OutputMessage> { }

/// <summary>
/// History save and get events carry CampaignBattleHistoryMessage outputs, not
/// CampaignBattleMessage ones.
/// </summary>
public class SFSCampaignHistorySaveHandler : UnityEvent<CampaignBattleHistoryMessage.Save.OutputMessage> { }
public class SFSCampaignHistoryGetHandler : UnityEvent<CampaignBattleHistoryMessage.Get.OutputMessage> { }
