/*
 * Typed UnityEvent subclasses for clan replies: leaderboard, suggestions, search, list, create,
 * edit, join, leave and role change, plus room-variable changes and clan chat.
 */
using System.Collections.Generic;
using UnityEngine.Events;

public class SFSClanLeaderBoardGetHandler : UnityEvent<ClanMessage.LeaderBoard.OutputMessage>{}
/// <summary>
/// Shares the leaderboard output type with the leaderboard event above.
/// </summary>
public class SFSClanSusgestionGetHandler : UnityEvent<ClanMessage.LeaderBoard.OutputMessage>{}
public class SFSClanSearchHandler : UnityEvent<ClanMessage.Search.OutputMessage>{}
public class SFSClanGetListHandler : UnityEvent<ClanMessage.GetList.OutputMessage> { }
public class SFSClanCreateHandler : UnityEvent<ClanMessage.Create.OutputMessage>{}
/// <summary>
/// Edit replies use the same output type as create.
/// </summary>
public class SFSClanEditHandler : UnityEvent<ClanMessage.Create.OutputMessage>{}
public class SFSClanJoinHandler : UnityEvent<ClanMessage.Join.OutputMessage>{}
public class SFSClanLeaveHandler : UnityEvent<ClanMessage.Leave.OutputMessage>{}
public class SFSClanMemberRoleChangedHandler : UnityEvent<ClanMessage.ChangeRole.OutputMessage>{}
/// <summary>
/// Passes the room variable controller with a list of strings instead of a reply message.
/// </summary>
public class SFSClanRoomVariableChangedHandler : UnityEvent<ClanRoomVariableController, List<string>> { }

/// <summary>
/// Clan chat events reuse the global chat message types.
/// </summary>
public class SFSClanChatChatHandler : UnityEvent<GlobalChatMessage.Chat.OutputMessage>{}
public class SFSClanChatGetHandler : UnityEvent<GlobalChatMessage.Get.OutputMessage>{}
