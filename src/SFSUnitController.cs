/*
 * Six UnityEvent subclasses, each fixed to the output message of one unit reply kind, so a
 * listener's argument type matches the reply it handles.
 */
using UnityEngine.Events;

/// <summary>
/// One typed channel per unit reply kind.
/// </summary>
public class SFSUnitUpgradeHandler : UnityEvent<UnitMessage.Upgrade.OutputMessage>{}
public class SFSUnitFinishHandler : UnityEvent<UnitMessage.Finish.OutputMessage>{}
public class SFSUnitInstantHandler : UnityEvent<UnitMessage.Instant.OutputMessage>{}
public class SFSUnitCancelHandler : UnityEvent<UnitMessage.Cancel.OutputMessage>{}
public class SFSUnitBoostHandler : UnityEvent<UnitMessage.Boost.OutputMessage>{}
public class SFSUnitChangeHandler : UnityEvent<UnitMessage.Change.OutputMessage>{}
