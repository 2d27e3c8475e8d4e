/*
 * Listener interface that is handed each incoming message as an SFS object.
 */
using Sfs2X.Entities.Data;

public interface OnNewMessage
{
    void OnNewMessage(ISFSObject mes);
}
