/*
 * Typed UnityEvent subclasses for the revenge battle replies scout, start, end, exit and retreat,
 * each carrying the matching RevengeMessage output so listeners receive it already typed.
 */
using Sfs2X.Entities.Data;
using UnityEngine;
using UnityEngine.Events;

public class SFSRevengeScoutHandler : UnityEvent<RevengeMessage.Scout.OutputMessage>{}
public class SFSRevengeStartHandler : UnityEvent<RevengeMessage.Start.OutputMessage>{}
public class SFSRevengeEndHandler : UnityEvent<RevengeMessage.End.OutputMessage>{}
public class SFSRevengeExitHandler : UnityEvent<RevengeMessage.Exit.OutputMessage>{}
public class SFSRevengeRetreatHandler : UnityEvent<RevengeMessage.Retreat.OutputMessage>{}
