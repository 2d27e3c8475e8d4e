/*
 * Asks the server for its time and runs the callback when the server_time reply arrives. The
 * listener is registered before the request is sent, so the reply cannot be missed. It receives
 * every extension response and removes itself after the first server_time reply.
 */
using System;
using UnityEngine.Events;

public class GetCurrentServerTimeTask : BaseAsyncTask
{
    private UnityAction callback;

    public GetCurrentServerTimeTask(string id, UnityAction callback) : base(id)
    {
        this.callback = callback;
        setConnection();
        SmartFoxConnection.send("server_time", Sfs2X.Entities.Data.SFSObject.NewInstance(), null);
    }

    public void setConnection()
    {
        SmartFoxConnection.AddEventListener(Sfs2X.Core.SFSEvent.EXTENSION_RESPONSE, onExtensionResponse);
    }

    private void onExtensionResponse(Sfs2X.Core.BaseEvent evt)
    {
        string cmd = (string)evt.Params["cmd"];
        Sfs2X.Entities.Data.ISFSObject param = (Sfs2X.Entities.Data.ISFSObject)evt.Params["params"];
        if (param == null)
        {
            param = Sfs2X.Entities.Data.SFSObject.NewInstance();
        }
        if ("server_time".Equals(cmd))
        {
            // The callback receives no data from the reply.
            callback.Invoke();
            SmartFoxConnection.RemoveEventListener(Sfs2X.Core.SFSEvent.EXTENSION_RESPONSE, onExtensionResponse);
        }
    }
}
