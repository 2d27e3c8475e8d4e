/*
 * Callback handed a server result object along with its request id.
 */
using Sfs2X.Entities.Data;

public interface OnGetTopTaskCallBack
{
    void OnGetResult(ISFSObject result, string requestId);
}
