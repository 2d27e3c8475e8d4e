/// <summary>
/// Two search states: idle, or with a request being sent.
/// </summary>
public enum searchStae
{
    normal,
    sending
}
