/// <summary>
/// Five kinds of diamond spending: resources, instant, boost, reinforce, cloud.
/// </summary>
public enum SpendDiamondType
{
    buy_resource,
    instant,
    boost,
    reinforce,
    buy_cloud
}
