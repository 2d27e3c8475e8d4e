/*
 * Fills one tower entry in a selection dialog from static tower data and a server object, then
 * wires up its choose and info buttons. Choosing a tower asks the home scene to swap the dialog's
 * building only when the ids differ, then closes the dialog. Opening info hides the dialog
 * content, spawns an info panel and copies the unit's defense rune ids into two lists. Closing the
 * panel or destroying the item compares the two lists. If they differ, it sends the current list
 * and clears both, so the send happens once.
 */
using System.Collections.Generic;
using Sfs2X.Entities.Data;
using Tacticsoft;
using UnityEngine;
using UnityEngine.UI;

public class TowerItem : MonoBehaviour 
{
	//Text Components
	[Header("Text")]
	public Text towerName;
	public Text towerLv;
	public Text unlockString;
	[Header("gate Image")]
	public GameObject TowerImage;
	[Header("Button")]
	public Button btnChoice;
	public Button btnInfo;
	public RectTransform myTransform;

	//General Info
	private int _myType;
	private RuneClass _myRuneClass = RuneClass.Defense;

	[Header("Prefab")]
	public GameObject prefab_Info;
	public GameObject prefab_Rune;
	public List<GameObject> prefab_TowerItem;
	[Header("GateDialog")]
	public TowerDialog towerDialog;

	public List<string> listRuneId = new List<string>();
	private List<string> originListRuneIDs = new List<string>();

	#region SET DATA

	/// <summary>
	/// uType picks the prefab and the rune set. obj is captured by both button listeners and must
	/// carry bi and bl, plus hq_lv when the tower is locked.
	/// </summary>
	public void setData(int uType, int uLv, ISFSObject obj, bool isLocked = false)
	{
		_myType = uType;
		ISFSObject staticInfo = RuntimeCenterData.TOWER.GetSFSObject(UnitManager.getID(uType, uLv).ToString());
		// Integer division drops the last two digits, so id 6203 gives 62 and the thunder name.
		// Ids outside 61-64 leave the name text unchanged.
		int unitType = (staticInfo.GetInt("id") / 100);
		switch (unitType) {
		case 61:
			towerName.text = new NameCannonLanguage().getText();
			break;
		case 62:
			towerName.text = new NameThunderLanguage().getText();
			break;
		case 63:
			towerName.text = new NameIceLanguage().getText();
			break;
		case 64:
			towerName.text = new NameFireTowerLanguage().getText();
			break;
		}
		towerLv.text = new LvLanguage().getText() + uLv;
		// The last digit minus one indexes prefab_TowerItem, so uType 23 gives index 2. A last
		// digit of 0 gives -1, and the list access throws.
		int towerType = (uType % 10) - 1; 


		GameObject _tower = Instantiate (prefab_TowerItem [towerType]) as GameObject;
		new SetParentJob(_tower.transform, TowerImage.transform,false,false).exe();
		_tower.transform.localScale = Vector3.one * 1.5f;
		_tower.transform.localPosition = Vector3.zero;

		// add button
		if (isLocked == false) 
		{
			btnChoice.interactable = true;
			btnChoice.onClick.AddListener(()=>onBtnChooseTower (obj));
			unlockString.gameObject.SetActive (false);
		}
		else 
		{
			btnChoice.interactable = false;
			unlockString.gameObject.SetActive (true);
			unlockString.text = BuildingManager.getUnlockText(obj.GetInt("hq_lv"));
		}
			

		btnInfo.onClick.AddListener(()=>onBtnInfoTower (obj));
	}

	#endregion

	public void onBtnChooseTower(ISFSObject o)
	{
		SoundEffectController.spawn0 (SoundType.Button);
		int resultBiId = o.GetInt ("bi");

		int dialogBiId = towerDialog.bId;
		int resultBl = o.GetInt ("bl");
		// Re-selecting the tower already on the dialog's building sends nothing but still closes
		// the dialog.
		if (dialogBiId != resultBiId) {
			HomeSceneController.instance.clientChangeTower (dialogBiId, resultBiId, resultBl);
		}
		towerDialog.closeDialog (towerDialog.gameObject);
	}

	public void onBtnInfoTower(ISFSObject o)
	{
		SoundEffectController.spawn0 (SoundType.Button);

		GameObject go = Instantiate (prefab_Info) as GameObject;
		new SetParentJob(go.transform, towerDialog.ParentPanel.transform,false,false).exe();
		go.transform.localScale = Vector3.one;
		go.name = "TowerInfoItem";
		go.transform.localPosition = towerDialog.transform.localPosition;

		go.GetComponent<TowerInfoDialog> ().btnBack.onClick.AddListener (() => onBtnBack (go));

		// Hides the list and the title so only the info panel shows. onBtnBack turns both back on.
		towerDialog.contentTransform.gameObject.SetActive (false);
		towerDialog.ParentPanel.transform.Find ("TitleText").gameObject.SetActive (false);

		// The copy is taken before the panel can change listRuneId, because the close check
		// compares against it.
		prepareListID ();
		// setdata
		TowerInfoDialog info = go.GetComponent<TowerInfoDialog> ();
		info.btnBack.onClick.AddListener (() => onBtnBack (go));
		info.towerItem = this;
		info.setData(o);
	}

	public void onBtnBack(GameObject go)
	{
		SoundEffectController.spawn0 (SoundType.Button2);
		towerDialog.contentTransform.gameObject.SetActive (true);
		towerDialog.ParentPanel.transform.Find ("TitleText").gameObject.SetActive (true);
		checkSendOrNot ();
		Destroy (go);
	}

	private void prepareListID()
	{
		listRuneId.Clear ();
		originListRuneIDs.Clear ();
		ISFSArray arr = RuneManager.getRunesByUnit (_myType, _myRuneClass);
		// Both lists get the same ids in reverse array order. Order does not affect the
		// comparison.
		for (int i = arr.Count - 1; i >= 0; i--) {
			ISFSObject obj = arr.GetSFSObject (i);
			listRuneId.Add (obj.GetUtfString (GameDefine.Rune.R_UUID_STRING));
			originListRuneIDs.Add (obj.GetUtfString (GameDefine.Rune.R_UUID_STRING));
		}
	}

	private void checkSendOrNot()
	{
		if (checkDifference ()) {
			// Sends the whole current list. Clearing both lists afterwards leaves them equal and
			// empty, so a later check sends nothing.
			GlobalService.runeUnitAdd (listRuneId.ToArray (), _myType, (int)_myRuneClass);
			listRuneId.Clear ();
			originListRuneIDs.Clear ();
		}
	}

	// true if different
	// false if same
	private bool checkDifference()
	{
		bool result = true;

		if (originListRuneIDs.Count != listRuneId.Count) {
			return result;
		}
		result = isSame ();
		return result;
	}

	/// <summary>
	/// Returns true when some id in listRuneId is not in the copied list, meaning the lists differ.
	/// </summary>
	private bool isSame()
	{
		for (int i = 0; i < listRuneId.Count; i++) {
			if (originListRuneIDs.Contains (listRuneId [i]) == false)
				return true;
		}
		return false;
	}

	void OnDestroy()
	{
		// Covers the item being destroyed while the info panel is still open. If the lists were
		// already sent or never filled, both are empty and nothing is sent.
		checkSendOrNot ();
	}
}
