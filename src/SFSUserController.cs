using System.Collections.Generic;
using UnityEngine.Events;

/// <summary>
/// Listeners receive the local user's variable controller and the names of the changed variables.
/// </summary>
public class SFSMyUserVariableChangedHandler : UnityEvent<UserVariableController, List<string>>{}

/// <summary>
/// Both leaderboards carry the same message shape on separate channels.
/// </summary>
public class SFSUserGetListHandler : UnityEvent<UserMessage.GetList.OutputMessage>{}
public class SFSUserLeaderboardVPGetHandler : UnityEvent<UserMessage.LeaderBoard.VP.OutputMessage>{}
public class SFSUserLeaderboardXPGetHandler : UnityEvent<UserMessage.LeaderBoard.VP.OutputMessage>{}
