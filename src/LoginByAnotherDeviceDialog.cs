/*
 * Keeps one lazily created dialog in static fields and attaches it to the splash controller's
 * overlay canvas. onClick retries login when the network is up and removes the dialog; otherwise
 * it re-attaches the dialog and keeps it.
 */
using UnityEngine;

public class LoginByAnotherDeviceDialog : MonoBehaviour {
    public SplashSceneController controller;
    public RectTransform myTransform;
    static LoginByAnotherDeviceDialog ins = null;
    public static GameObject dialog;

    public static LoginByAnotherDeviceDialog getIns()
    {
        // After Destroy, Unity's overloaded equality makes ins compare equal to null, so a fresh
        // dialog is created on the next call.
        if (ins == null)
        {
            GameObject prefab = UnityEngine.Resources.Load<GameObject>("Prefabs/Dialogs/OtherDeviceDialog/OtherDeviceDialog");
            if (prefab == null)
            {
                Debug.LogErrorFormat("Cannot load prefab for shop dialog.");
            }
            GameObject boardObject =  GameObject.Instantiate(prefab);
            dialog = boardObject;
            ins = boardObject.GetComponent<LoginByAnotherDeviceDialog>();
            // This cast requires the prefab root to carry a RectTransform.
            ins.myTransform = (RectTransform)ins.transform;
        }
        return ins;
    }

    public void _show(SplashSceneController splashSceneController)
    {
        controller = splashSceneController;
        new SetParentJob(myTransform, controller.canvasOverlay).exe();
    }

    public void onClick(){
		if (GameUtils.netWorkIsAvailable()){
			controller.clientLogin();
		}else {
			// With no network, the same dialog is re-attached to the stored controller's overlay
			// and stays open.
			_show(controller);
			return;
		}
		// A tap with network available clears the shared reference and destroys this instance.
		dialog = null;
        Destroy(this.gameObject);
    }

    public static void show(SplashSceneController splashController){
        getIns()._show(splashController);
    }
}
