/*
 * Base for asynchronous jobs. Listeners register with addCallback, which creates the list lazily,
 * skips duplicates and returns the object for chaining into exe. notifyCallbacks passes the object
 * itself to each listener's perform in registration order.
 */
using System.Collections.Generic;

public abstract class CallbackableObject
{
	private List<ICallbackPerform> callbacks;

	public abstract void exe();

	public CallbackableObject addCallback(ICallbackPerform callback)
	{
		if (callbacks == null)
		{
			callbacks = new List<ICallbackPerform>();
		}
		if (!callbacks.Contains(callback))
		{
			callbacks.Add(callback);
		}
		return this;
	}

	public void removeCallback(ICallbackPerform callback)
	{
		if (callbacks != null)
		{
			callbacks.Remove(callback);
		}
	}

	public void notifyCallbacks()
	{
		if (callbacks != null)
		{
			for (int i = 0; i < callbacks.Count; i++)
			{
				callbacks[i].perform(this);
			}
		}
	}
}
