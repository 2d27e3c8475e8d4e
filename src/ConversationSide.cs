/// <summary>
/// The two sides a conversation entry can take: left or right.
/// </summary>
public enum ConversationSide
{
    left,
    right
}
