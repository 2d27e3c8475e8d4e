using UnityEngine.Events;

/// <summary>
/// One typed channel per spell reply kind.
/// </summary>
public class SFSSpellUpgradeHandler : UnityEvent<SpellMessage.Upgrade.OutputMessage>{}
public class SFSSpellFinishHandler : UnityEvent<SpellMessage.Finish.OutputMessage>{}
public class SFSSpellCancelHandler : UnityEvent<SpellMessage.Cancel.OutputMessage>{}
public class SFSSpellBoostHandler : UnityEvent<SpellMessage.Boost.OutputMessage>{}
