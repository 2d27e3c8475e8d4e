/*
 * A Unity dialog that fills its widgets from a BaseInfoDialogAdapter: title, bottom note, four
 * rows of right-panel text and a copy of the building model. static_Show builds the panel, then
 * calls setAdapter before setData, because setData reads the adapter throughout. Subclasses can
 * add content in onSetData, which runs after everything else is filled. For wheat fields, the
 * level from the adapter decides which plants are shown and animated.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class BuildingInfo : BaseDialog {
	public GameObject go_TitleText;
	public GameObject go_BuildingImage;

	[Header("Panel Right")]
	public List<GameObject> go_RightText;
	public GameObject go_RightMat;
	public GameObject prefab_MatItem;
	public GameObject go_MatParent;
	public GameObject go_BottomText;

	private BaseInfoDialogAdapter adapter;

	public BuildingInfo () {

	}

	private void Awake() {
	}

	/// <summary>
	/// Only a clicked object named "CloseButton" acts; it plays a button sound, then closes this
	/// dialog.
	/// </summary>
	public void clickOn(GameObject go) {
		if("CloseButton".Equals(go.name)) {
			SoundEffectController.spawn0(SoundType.Button2);
			closeDialog(gameObject);
		}
	}

	public void setData() {
		go_TitleText.GetComponent<Text>().text = adapter.getTitle();
		go_BottomText.GetComponent<Text>().text = adapter.getNote();

		putRightText(adapter.getInfoLine1Left(),adapter.getInfoLine1Center(), adapter.getInfoLine1Right(), 0);
		putRightText(adapter.getInfoLine2Left(),adapter.getInfoLine2Center(), adapter.getInfoLine2Right(), 1);
		putRightText(adapter.getInfoLine3Left(),adapter.getInfoLine3Center(), adapter.getInfoLine3Right(), 2);
		putRightText(adapter.getInfoLine4Left(),adapter.getInfoLine4Center(), adapter.getInfoLine4Right(), 3);

		showBuilding(adapter.getBuildingPrefabPath(), adapter.playAnimWheatField());
		onSetData();
	}

	protected virtual void onSetData() {
		
	}

	private void showBuilding(string path, int wheatfieldLV) {
		// The model is placed under the image holder at three times scale, centred, with its pivot
		// set to the middle.
		GameObject go = ResourceManager.createGameObject(adapter.getBuildingPrefabPath(), null);
		new SetParentJob(go.transform, go_BuildingImage.transform,false,false).exe();

		go.transform.localScale = Vector3.one * 3;
		go.transform.localPosition = Vector3.zero;
		RectTransform rT = go.transform.GetComponent<RectTransform>();
		rT.pivot = Vector3.one * 0.5f;

		// Children of "WheatList" are named by number; each one numbered up to the level is shown,
		// so level 2 shows "1" and "2" and hides "3". A child name that is not an integer makes
		// int.Parse throw.
		int lv = adapter.playAnimWheatField();
		if(lv > 0) {
			Transform wheats = go.transform.Find("WheatList");
			foreach(Transform child in wheats) {
				if(int.Parse(child.name) <= lv) {
					child.GetChild(0).gameObject.SetActive(true);
					// A random start delay of 0.1 to 1 seconds keeps the plants from swaying in
					// step.
					StartCoroutine(activeAnimator(child.GetChild(0).GetComponent<Animator>(), Random.Range(0.1f, 1f), 2));
				} else {
					child.GetChild(0).gameObject.SetActive(false);
				}
			}
		}
	}

	public void putRightText(string Name, string Icon, string value, int row) {
		// Rows past the number of assigned row objects are skipped without error.
		if(row < go_RightText.Count) {
			go_RightText[row].SetActive(true);
			go_RightText[row].transform.Find("Name").GetComponent<Text>().text = Name;
			go_RightText[row].transform.Find("PanelValue/Icon").GetComponent<Text>().text = Icon;
			go_RightText[row].transform.Find("PanelValue/Value").GetComponent<Text>().text = value.ToString();
			// The width grows by 15 per character, so "120" gets 45.
			go_RightText[row].transform.Find("PanelValue/Value").GetComponent<LayoutElement>().preferredWidth = 15 * value.ToString().ToCharArray().Length;
			go_RightText[row].transform.Find("PanelValue/Value").gameObject.SetActive(true);
		}
	}

	IEnumerator activeAnimator(Animator anim, float delay, int state)
    {
        // The animator is set to the idle state, then frozen until the delay ends, then restarted
        // in that state; state 2 plays "Idle2".
        anim.Play("Idle"+ state);
        anim.enabled = false;
        yield return new WaitForSeconds(delay);
        anim.enabled = true;
        anim.Play("Idle" + state);
    }

	public void setAdapter(BaseInfoDialogAdapter adapter) {
		this.adapter = adapter;
	}

	public static BuildingInfo static_Show(BaseInfoDialogAdapter adapter, Transform parent) {
		string path = "Prefabs/Dialogs/BuildingInfoDialog/BuildingInfoPanel";
		GameObject prefab = Resources.Load<GameObject>(path);
		GameObject dialog = GameObject.Instantiate(prefab) as GameObject;
		new SetParentJob(dialog.transform, parent).exe();
		
		BuildingInfo buildInfo = dialog.GetComponent<BuildingInfo>();
		buildInfo.setAdapter(adapter);
		buildInfo.setData();
		return buildInfo;
	}

	
}
