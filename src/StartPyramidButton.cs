/*
 * Button handler that plays the cloud cover animation and then calls sendScoutPyramid by name
 * after TIME_CLOUD seconds. The pending call is cancelled in OnDestroy.
 */
using UnityEngine;
using UnityEngine.UI;

public class StartPyramidButton : MonoBehaviour {
	public Text button_text;
    private float TIME_CLOUD = 0.5f;
	void OnStart () {
		    button_text.text = new StartLanguage().getText();
	}

	public void onClick () {
        CloudCoverController.show0(CloudCoverController.Anims.cover,null);
        Invoke("sendScoutPyramid", TIME_CLOUD);
    }
    private void sendScoutPyramid()
    {
      
    }
    private void OnDestroy()
    {
        CancelInvoke("sendScoutPyramid");
    }
}
