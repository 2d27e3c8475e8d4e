/*
 * Typed UnityEvents for land and world-map replies: cloud purchase, land change, matchmaking,
 * training camp and collect.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

/// <summary>
/// Carries an int and a map from int to land instead of a reply message.
/// </summary>
public class SFSCloudBuyedHandler : UnityEvent<int,Dictionary<int, TorlaLia.SFSLand>>{}
public class SFSLandChangedHandler : UnityEvent<TorlaLia.SFSLand>{}
public class SFSLandMatchMakingHandler : UnityEvent<LandMessage.MatchMaking.OutputMessage>{}
/// <summary>
/// Uses a BattleMessage output type, unlike the land events.
/// </summary>
public class SFSLandTrainingCampGetHandler : UnityEvent<BattleMessage.GetTrainingCamp.OutputMessage>{}
public class SFSWorldMapCollectHandler : UnityEvent<LandMessage.Collect.OutputMessage>{}
