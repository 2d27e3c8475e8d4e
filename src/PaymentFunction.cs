/// <summary>
/// UNKNOW first: a diamond product without a function keeps the default.
/// </summary>
public enum PaymentFunction
{
    UNKNOW,
    BUY_DIAMOND,
    RESET_ACCOUNT,
    SUBSCRIPTION_REINFORCE,
    BUY_REINFORCE,
    BUY_SHIELD,
    BUY_FOOD,
    BUY_GOLD,
    BUY_MATERIAL,
    BOOST_BATTLE_REWARD,
    BUILDER,
    SPECIAL_OFFER
}
