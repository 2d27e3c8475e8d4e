using Sfs2X.Core;
using Sfs2X.Entities.Data;

/// <summary>
/// One request and its reply: exe sends command with createMessage's data and listens until
/// onExtensionResponse claims a reply of the same command, then hands this object to the callbacks.
/// </summary>
public abstract class BaseMessageObject : CallbackableObject
{
	protected abstract string command { get; }

	protected virtual ISFSObject createMessage()
	{
		return SFSObject.NewInstance();
	}

	/// <summary>
	/// Called only for replies of this command; returning true claims the reply.
	/// </summary>
	protected virtual bool onExtensionResponse(string cmd, ISFSObject o)
	{
		return true;
	}

	public override void exe()
	{
		SmartFoxConnection.AddEventListener(SFSEvent.EXTENSION_RESPONSE, handleExtensionResponse);
		SmartFoxConnection.send(command, createMessage());
	}

	private void handleExtensionResponse(BaseEvent e)
	{
		string cmd = (string)e.Params["cmd"];
		ISFSObject o = (ISFSObject)e.Params["params"] ?? SFSObject.NewInstance();
		if (command.Equals(cmd) && onExtensionResponse(cmd, o))
		{
			SmartFoxConnection.RemoveEventListener(SFSEvent.EXTENSION_RESPONSE, handleExtensionResponse);
			notifyCallbacks();
		}
	}
}
