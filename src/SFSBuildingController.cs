using UnityEngine.Events;

/// <summary>
/// One typed channel per building reply kind.
/// </summary>
public class SFSBuildingUpgradeHandler : UnityEvent<BuildingMessage.Upgrade.OutputMessage>{}
public class SFSBuildingFinishHandler : UnityEvent<BuildingMessage.Finish.OutputMessage>{}
public class SFSBuildingBoostHandler : UnityEvent<BuildingMessage.Boost.OutputMessage>{}
public class SFSBuildingInstantHandler : UnityEvent<BuildingMessage.Instant.OutputMessage>{}
public class SFSBuildingCancelHandler : UnityEvent<BuildingMessage.Cancel.OutputMessage>{}
public class SFSBuildingChangeHandler : UnityEvent<BuildingMessage.Change.OutputMessage>{}
public class SFSBuildingFoodCollectHandler : UnityEvent<BuildingMessage.CollectFood.OutputMessage>{}
public class SFSBuildingGoldCollectHandler : UnityEvent<BuildingMessage.CollectGold.OutputMessage>{}

/// <summary>
/// Fired with the request itself as soon as it is sent, before the server answers.
/// </summary>
public class ClientBuildingFinishHandler : UnityEvent<BuildingMessage.Finish.InputMessage>{}
public class ClientBuildingBoostHandler : UnityEvent<BuildingMessage.Boost.InputMessage>{}
public class ClientBuildingInstantHandler : UnityEvent<BuildingMessage.Instant.InputMessage>{}
public class ClientBuildingChangeHandler : UnityEvent<BuildingMessage.Change.InputMessage>{}
