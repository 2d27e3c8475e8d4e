/*
 * On click, opens the URL from RWService and, after one second, opens a fallback web page if the
 * app does not seem to have been left.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

[DisallowMultipleComponent]
[RequireComponent(typeof(Button))]
public class OpenFacebookMessengerButton : MonoBehaviour {

	void Start () {

        this.GetComponent<Button>().onClick.AddListener(delegate {
            StartCoroutine(OpenFacebookMessanger());
            
        });

    }

    /// <summary>
    /// Any focus change resets leftApp and any pause sets it, so the fallback opens only if no
    /// pause arrived after the last focus event during the wait.
    /// </summary>
    IEnumerator OpenFacebookMessanger() {

        Application.OpenURL(RWService.facebookMessengerUrl);
        yield return new WaitForSeconds(1);

        if (!leftApp) {
            
            string fallbackPageUrl = "https://www.facebook.com/TalnoDorGame/#";
            Application.OpenURL(fallbackPageUrl);
        }
       

    }

    bool leftApp = false;

    void OnApplicationFocus(bool focus) {
		
        leftApp = false;
	}

	void OnApplicationPause(bool pause) {
        leftApp = true;
	}

   
}
