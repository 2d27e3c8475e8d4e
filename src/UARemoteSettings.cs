/*
 * Reads boolean flags from Unity Remote Settings, giving false when a key is absent.
 */
using UnityEngine;
using UnityEngine.Analytics;

public class UARemoteSettings {
	public const string KEY_PUSH_WHEN_BUILDING_FINISH = "push_when_building_finish";

	public UARemoteSettings () {

	}

	public static bool getBool(string key){
		return RemoteSettings.GetBool(key, false);
	}
}
