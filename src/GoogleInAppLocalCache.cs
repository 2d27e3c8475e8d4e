using UnityEngine;
using System;
using Sfs2X.Entities.Data;
using Sfs2X.Entities;
using Sfs2X.Core;


/// <summary>
/// This cache class will used to store all local in app message to local preferences at Android only.
/// For IOS, client don't need to store it.
/// </summary>
public class GoogleInAppLocalCache : MonoBehaviour {

	/// <summary>
	/// Lazily created singleton; the first getIns call builds the host object and loads the cache
	/// from preferences.
	/// </summary>
	private static GoogleInAppLocalCache ins;

	private ISFSObject cachedReceiptList;


	public static GoogleInAppLocalCache getIns() {

		if (ins == null) {

			GameObject go = new GameObject ();
			go.name = "GoogleInAppLocalCache";
			// The host object survives scene loads, so cached receipts stay in memory for the
			// whole session.
			DontDestroyOnLoad (go);
			ins = go.AddComponent<GoogleInAppLocalCache> ();
			ins.init ();
		}

		return ins;
	}

	private void init() {

		string jsonList = PreferenceManager.getGoogleInAppFromLocal ();
		// With nothing stored yet, the cache starts as an empty object so later key lookups and
		// removals still work.
		if (String.IsNullOrEmpty (jsonList)) {
			cachedReceiptList = SFSObject.NewInstance ();
		} else {
			cachedReceiptList = SFSObject.NewFromJsonData (jsonList);
		}
	}


	/// <summary>
	/// Resends the first cached purchase message to the server
	/// </summary>

	public void resendPurchaseMessagesToServer() {

		// Only the first cached receipt is sent per call; the others wait until later calls after
		// earlier ones are confirmed and removed.
		string[] keys = cachedReceiptList.GetKeys ();
		if (keys.Length > 0) {
			ISFSObject sfsObject = cachedReceiptList.GetSFSObject (keys [0]);
			SmartFoxConnection.send ("pay_google", sfsObject, null);
			FabricTracking.trackingResendAndroidInAppPayment ();
		}
	}

	/// <summary>
	/// Removes the confirmed purchase from the cache after the server answers
	/// </summary>

	public void onReceivedMessageFromServer(ISFSObject message) {

		string reciept = message.GetUtfString ("receipt");
		ISFSObject sfsObject =  SFSObject.NewFromJsonData(reciept);
		string orderId = sfsObject.GetUtfString("orderId");

		// The server echoes the receipt, so its orderId is the same key saveMessage used; the
		// updated list is persisted at once so a restart does not resend it.
		cachedReceiptList.RemoveElement (orderId);
		string jsonMessage = cachedReceiptList.ToJson ();
		PreferenceManager.saveGoogleInappToLocal (jsonMessage);
	}

	public void saveMessage(ISFSObject message) {
		string reciept = message.GetUtfString ("receipt");
		ISFSObject sfsObject =  SFSObject.NewFromJsonData(reciept);
		string orderId = sfsObject.GetUtfString("orderId");

		// Only order ids starting with "GPA" are cached; other receipts are never stored or
		// resent.
		if (orderId.StartsWith ("GPA")) {

			// Keyed by orderId, so saving the same purchase twice replaces the entry rather than
			// duplicating it.
			cachedReceiptList.PutSFSObject (orderId, message);
			string jsonMessage = cachedReceiptList.ToJson ();
			PreferenceManager.saveGoogleInappToLocal (jsonMessage);

		}
	}

}
