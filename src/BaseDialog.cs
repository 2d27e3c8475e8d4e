/*
 * Base for popup dialogs: each time one is enabled, a punch-scale popup plays on its first child
 * and a hook runs that subclasses may override; closing destroys the given object.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class BaseDialog : RisingMonoBehaviour {
	[HideInInspector]
	public GameObject go_building;

	void OnEnable(){
		GameUtils.punchScalePopup (transform.GetChild (0).gameObject);
		checkRequiredComponents ();
	}

	protected void logRequiredComponent(String component){
	}

	protected virtual void checkRequiredComponents(){
		// chi override neu subclass can cai gi dac biet
	}

	public virtual void closeDialog(GameObject go){
		Destroy (go);
	}

	public void closeDialog(){
		closeDialog (gameObject);
	}

}
