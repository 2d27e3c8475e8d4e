/// <summary>
/// Region states, numbered from 0, so none is an unset field's value.
/// </summary>
public enum RegionType
{
    none,
    unlocked,
    canBuy,
    nextRada,
    sending2BuyRegion
}
