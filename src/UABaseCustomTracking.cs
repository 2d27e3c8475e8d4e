/*
 * Holds an analytics custom event name and optional parameters, and sends them when track is
 * called. Subclasses set both in their constructors. The ISFSObject constructor copies each
 * top-level key and its raw Data value into a new dictionary.
 */
using UnityEngine;
using System.Collections;

using Sfs2X.Entities.Data;

using System.Collections.Generic; 
using UnityEngine.Analytics;

public class UABaseCustomTracking : IUATracking {

	public UABaseCustomTracking(){}

	public UABaseCustomTracking(string customEventName){
		this.customEventName = customEventName;
	}

	public UABaseCustomTracking(string customEventName, IDictionary<string, object> eventData){
		this.customEventName = customEventName;
		this.eventData = eventData;
	}

	public UABaseCustomTracking(string customEventName, ISFSObject oData){
		this.customEventName = customEventName;
		string[] ks = oData.GetKeys();

		eventData = new Dictionary<string, object>();
		string k = string.Empty;
		for(int i=0; i < ks.Length; ++i){
			k = ks[i];
			eventData.Add(k, oData.GetData(k).Data);
		}
	}

	public string customEventName {
		get;
		protected set;
	}

	public IDictionary<string, object> eventData {
		get;
		protected set;
	}

	#region IUATracking implementation
	//EXECUTE
	public void track (){
		// A null or empty dictionary falls back to the name-only overload, so the event is still
		// sent without parameters.
		if(eventData != null && eventData.Count > 0){
			Analytics.CustomEvent(customEventName, eventData);
		}else{
			Analytics.CustomEvent(customEventName);
		}
	}
	#endregion
}
