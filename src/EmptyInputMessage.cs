using Sfs2X.Entities.Data;

/// <summary>
/// A typed request that carries no params; each message family names its own type
/// (class InputMessage : EmptyInputMessage&lt;InputMessage&gt;), so InputMessage.builder().build() gives it.
/// </summary>
public class EmptyInputMessage<T> : IInputMessage where T : EmptyInputMessage<T>, new()
{
    public ISFSObject toSFSObject() { return SFSObject.NewInstance(); }
    public static Builder builder() { return new Builder(); }

    public class Builder
    {
        public T build() { return new T(); }
    }
}
