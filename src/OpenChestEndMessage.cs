/// <summary>
/// A callback object whose exe does nothing when it is run.
/// </summary>
public class OpenChestEndMessage : CallbackableObject
{
    public override void exe()
    {
    }
}
