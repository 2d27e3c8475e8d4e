/*
 * Subclasses supply an event name and parameters; tracking() calls the overridable _tracking,
 * which by default logs them as a Facebook app event.
 */
using UnityEngine;
using System.Collections.Generic;
using Facebook.Unity;

public abstract class BaseFBTracking {

	public abstract string name{
		get;
	}
	
	public abstract Dictionary<string, object> parameters{
		get;
	}

	public void tracking(){
		this._tracking ();
	}

	protected virtual void _tracking(){
		FB.LogAppEvent (this.name, null, this.parameters);
	}
}
