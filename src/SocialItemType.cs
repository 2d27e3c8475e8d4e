/// <summary>
/// Two social item kinds, Facebook and Reddit, numbered 0 and 1 by declaration order.
/// </summary>
public enum SocialItemType
{
    Facebook,
    Reddit
}
