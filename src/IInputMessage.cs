using Sfs2X.Entities.Data;

/// <summary>
/// A typed request: SmartFoxConnection sends toSFSObject() as the extension request's params.
/// </summary>
public interface IInputMessage
{
    ISFSObject toSFSObject();
}
