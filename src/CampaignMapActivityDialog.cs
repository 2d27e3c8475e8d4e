/*
 * Shows a list of clan war or campaign replays. Each OnEnable clears old rows, shows the loading
 * panel and sends one replay request chosen by the static side from setCurrentSide, so that side
 * must be set first. Update then polls isGetData, builds one ReplayItem row per replayList entry
 * and hides the panel.
 */
using UnityEngine;
using System.Collections.Generic;

public class CampaignMapActivityDialog : MonoBehaviour {

	public GameObject replayItem;
	public GameObject go_Content;
	public GameObject loading_panel;
	CampaignReplayController replaySystem;
	bool isWaiting = false;

	static string prefix = string.Empty;
	static bool _isAtk = true;

	public static void setCurrentSide(string _prefix, bool isAtk)
	{
		prefix = _prefix;
		_isAtk = isAtk;
	}

	void OnEnable()
	{
		// Clears rows from an earlier opening so the new list is not appended to them.
		for(int i = go_Content.transform.childCount - 1; i >=0 ; i--)
		{
			Destroy(go_Content.transform.GetChild(i).gameObject);
		}

		replaySystem = CampaignReplayController.instance;
		isWaiting = true;
		loading_panel.SetActive(true);
		// "atkland" requests the opponent clan's war replays, "defland" the own clan's war, and
		// any other prefix, including the empty default, the campaign.
		if (prefix.Equals("atkland"))
		{
			replaySystem.sendGetReplay(ClanWarController.instance.oponentClanTag, ClanWarController.instance.oponent_clanwar_id, ClanWarController.instance.defEndTime);
		}
		else if (prefix.Equals("defland"))
		{
			replaySystem.sendGetReplay(ClanManager.instance.getClanTag(), ClanWarController.instance.clanwar_id, ClanWarController.instance.defEndTime);
		}
		else
		{
			replaySystem.sendGetReplay(ClanManager.instance.getClanTag(), ClanCampaignManager.instance.campaignId, ClanCampaignManager.instance.campEndTime);
		}
	}

	void Update()
	{
		if (isWaiting && replaySystem.isGetData)
		{
			showData();
			isWaiting = false;
			loading_panel.SetActive(false);
		}
	}

	void showData()
	{
		List<ReplayData> list = replaySystem.replayList;
		ReplayItem item = null;
		for (int i = 0; i < list.Count; i++)
		{
			GameObject gObject = (GameObject)GameObject.Instantiate(replayItem);
			new SetParentJob(gObject.transform, go_Content.transform, false, false).exe();
			gObject.transform.localScale = Vector3.one;
			item = gObject.GetComponent<ReplayItem>();
			item.setDataCampaignReplay(list[i], _isAtk);
			item.dialog = gameObject;
		}
	}

}
