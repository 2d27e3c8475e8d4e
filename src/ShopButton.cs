/*
 * Shows a free label on the shop button while the reward ads controller reports that an ad can be
 * shown, and listens for that only while enabled.
 */
using UnityEngine;

public class ShopButton : MonoBehaviour, ICallbackPerform
{
	public GameObject freeText;

	void OnEnable ()
	{
		freeText.SetActive (false);
		AdmobRewardAdsController.instance.addCallback (this);
		AdmobRewardAdsController.instance.requestUserViewAdsTime ();
	}

	void OnDisable ()
	{
		AdmobRewardAdsController.instance.diamondFlyFromObject = null;
		AdmobRewardAdsController.instance.removeCallback (this);

	}

	public void perform (object o)
	{
		// Ignores callbacks from any sender other than the ads controller.
		if (o == AdmobRewardAdsController.instance) {
			if (AdmobRewardAdsController.instance.adsRewardState == AdmobRewardAdsController.AdsRewardState.CanShow) { 
				freeText.SetActive (true);
			} else { 
				freeText.SetActive (false);
			}
		}
	}

}
