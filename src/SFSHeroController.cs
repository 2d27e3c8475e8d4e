using UnityEngine.Events;

/// <summary>
/// Hero item upgrades have one channel per reply kind; changing the hero on an altar has its own.
/// </summary>
public class SFSHeroItemUpgradeHandler : UnityEvent<HeroMessage.Upgrade.OutputMessage>{}
public class SFSHeroItemFinishHandler : UnityEvent<HeroMessage.Finish.OutputMessage>{}
public class SFSHeroItemInstantHandler : UnityEvent<HeroMessage.Instant.OutputMessage>{}
public class SFSHeroItemCancelHandler : UnityEvent<HeroMessage.Cancel.OutputMessage>{}
public class SFSHeroItemBoostHandler : UnityEvent<HeroMessage.Boost.OutputMessage>{}
public class SFSHeroChangeHandler : UnityEvent<HeroMessage.Change.OutputMessage>{}
