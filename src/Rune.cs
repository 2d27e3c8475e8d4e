/*
 * Holds one rune's data for a building slot and spawns its visual when the prefab becomes
 * available. setRuneData stores data once, loadRune requests the prefab, and Update instantiates
 * it on the first frame the prefab is ready, passing along the stored building id, data and scene
 * flag. removeRune hands the UI off to reclaim or apply and clears the data so the slot can accept
 * new data.
 */
using UnityEngine;
using Sfs2X;
using Sfs2X.Entities.Data;
public class Rune:MonoBehaviour {
	public Transform myTranform;
	public RuneUI runeUI;
	private ISFSObject runeData;
	private PrefabDefine runePrefabDefine;
	private int buildingId;
	private bool isCanClick = true;
	private bool isHomeScene = true;
	private void Awake ()
	{
		if (myTranform == null) {
			myTranform = transform;
		}
	}
	private void Update(){
		if (runePrefabDefine != null && runePrefabDefine.prefab != null) {
			showRune ();
			// Clearing the request stops Update from instantiating another copy on the next frame.
			runePrefabDefine = null;
		}
	}
	private void showRune(){
		GameObject item = Instantiate (runePrefabDefine.prefab);
		runeUI = item.GetComponent<RuneUI> ();
		runeUI.createRune (buildingId, runeData, isHomeScene);
		runeUI.myTransform.localScale = Vector3.one * 0.5f;
		runeUI.myTransform.localPosition = Vector3.zero;
		item.layer = isCanClick?17:11;
		if (ScreenManager.currentSceneName.Equals ("HomeScene")) {
			item.AddComponent<HomeScenePanCam> ();
		}
		item.name = "Rune";
		new SetParentJob (item.transform, myTranform, false, false).exe ();
		runeUI.showBoxCollider (isCanClick);
		if (!isCanClick) {
			runeUI.Rune.gameObject.layer = 11;
			runeUI.IdleColor.gameObject.layer = 11;
		}
	}
	public bool isHaveRune(){
		return !string.IsNullOrEmpty (runeId);
	}
	public string runeId{
		get{ 
			if (runeData == null) {
				return string.Empty;
			}
			return runeData.GetUtfString (GameDefine.Rune.R_UUID_STRING);
		}
	}
	public bool setRuneData(int buildingId, ISFSObject runeData, bool isHomeScene = true){
		// Data is accepted only while the slot is empty and the new object carries a uuid;
		// otherwise false is returned and the old data stays.
		if (string.IsNullOrEmpty(runeId)) {
		if (!runeData.ContainsKey (GameDefine.Rune.R_UUID_STRING)) {
			return false;
		}
		this.runeData = runeData;
		this.isHomeScene = isHomeScene;
		this.buildingId = buildingId;
		return true;
		}
		return false;
	}
	public bool loadRune(bool isCanClick = true){
		this.isCanClick = isCanClick;
		if (string.IsNullOrEmpty (runeId)) {
			return false;
		}
		// The prefab is requested once; while a request is pending or a UI exists, further calls
		// just return true.
		if (runeUI == null && runePrefabDefine == null) {
			string path = "Prefabs/Buildings/Rune/Rune";
			runePrefabDefine = PrefabControllerV2.instance.loadPrefab (path,true);
		}
		return true;
	}
	public void removeRune(bool isReclaim){
		if (runeUI != null) {
			if (isReclaim) {
				runeUI.reclaimRune ();
			} else {
				runeUI.applyToUnit ();
			}
			runeUI = null;
			runeData = null;
		}
	}

	/// <summary>
	/// Requires a spawned runeUI, since it is used without a check.
	/// </summary>
	public void reuseRune(ISFSObject runeData){
		this.runeData = runeData;
		runeUI.reuseRune (runeData);
	}
}
