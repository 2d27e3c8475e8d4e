/// <summary>
/// Compared by name with the battle data's "back" string.
/// </summary>
public enum BackToSceneType
{
    home,
    world,
    campaign
}
