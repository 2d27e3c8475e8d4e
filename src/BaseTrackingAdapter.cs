/*
 * Base for analytics events: subclasses supply a key and attributes, and tracking() sends both
 * through Fabric Answers' LogCustom.
 */
using UnityEngine;
using System.Collections.Generic;

public abstract class BaseTrackingAdapter
{
	public abstract string key {get;}
	public abstract Dictionary<string, object> dic {get;}

	public void tracking() {
		_tracking();
	}

	protected virtual void _tracking() {
		Fabric.Answers.Answers.LogCustom(key, dic);
	}
}
