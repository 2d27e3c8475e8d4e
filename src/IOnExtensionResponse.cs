/*
 * Receives a command name with its payload, so one handler can dispatch on cmd.
 */
using Sfs2X.Entities.Data;

public interface IOnExtensionResponse
{
    void onExtensionResponse(string cmd, ISFSObject o);
}
