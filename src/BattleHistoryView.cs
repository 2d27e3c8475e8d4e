/*
 * Lists the user's revenge log in a table view and reacts to actions on its rows. Each time the
 * object is enabled, it waits until the table reports isAwake, then copies the values of the
 * connection's userRevengeLogMap into a list and reloads the table. The table then calls back for
 * the row count, a fixed 100-unit height and each cell. New cells come from a prefab and are
 * subscribed to the row events once; reused cells only get new data. Revenge and claim actions
 * send server messages keyed by the entry's partition key and date, while replay switches to the
 * battle scene.
 */
using System.Collections;
using System.Collections.Generic;
using TorlaLia;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

[DisallowMultipleComponent]
public class BattleHistoryView : MonoBehaviour, Tacticsoft.ITableViewDataSource
{
	[SerializeField]
	private GameObject loadingPanel;

	[SerializeField]
	private Text txtTitleRevenge;

	[SerializeField]
	private Tacticsoft.TableView tableView;

	private List<SFSBattleHistory> userBattleHistoryList = new List<SFSBattleHistory>();

	void Start()
	{
		tableView.dataSource = this;
	}

	private void OnEnable()
	{
		loadingPanel.SetActive(false);
		txtTitleRevenge.text = new RevengeLogLanguage().getText();

		#region Check tableView ready to use
		
		StartCoroutine(waitTableViewInit());

		#endregion
	}

	/// <summary>
	/// Runs on every enable, so the list is refreshed from the connection's current revenge log
	/// each time the view is shown.
	/// </summary>
	private IEnumerator waitTableViewInit()
	{
		yield return new WaitUntil(() => tableView.isAwake);

		// Load revenge logs
		reloadTableView();
	}

	private void reloadTableView()
	{
		// The list is a new copy of the map's values, so later changes to the map appear only
		// after the next reload.
		userBattleHistoryList = new List<SFSBattleHistory>(SmartFoxConnection.getIns().userRevengeLogMap.Values);
		tableView.dataSource = this;
		tableView.ReloadData();
	}

	public int GetNumberOfRowsForTableView(Tacticsoft.TableView tableView)
	{
		return userBattleHistoryList.Count;
	}

	public float GetHeightForRowInTableView(Tacticsoft.TableView tableView, int row)
	{
		return 100;
	}

	public Tacticsoft.TableViewCell GetCellForRowInTableView(Tacticsoft.TableView tableView, int row)
	{
		var cell = tableView.GetReusableCell(BattleHistoryItem.REUSE_IDENTIFIER);

		BattleHistoryItem item = null;
		// A null result means no idle cell is available, so one is built from the prefab and its
		// four events are subscribed here only; subscribing again on reused cells would run each
		// handler more than once per click.
		if (cell == null)
		{
			var prefab = Resources.Load<GameObject>("Prefabs/BattleHistory/BattleHistoryItem");

			var spawner = Instantiate<GameObject>(prefab);

			item = spawner.GetComponent<BattleHistoryItem>();

			item.revengeEvent.AddListener(doRevenge);
			item.replayEvent.AddListener(doReplay);
			item.viewBattleRewardEvent.AddListener(doViewBattleReward);
			item.claimDefenseRewardEvent.AddListener(doClaimDefenseReward);
		}
		else
		{
			item = cell as BattleHistoryItem;
		}

		// The table asks only for rows from 0 to Count - 1, as reported by
		// GetNumberOfRowsForTableView.
		item.setSFSBattleHistory(userBattleHistoryList[row]);

		return item;
	}

	public void getMoreData()
	{
	}

	private void doRevenge(SFSBattleHistory sfsBattleHistory)
	{
		var inputMessage = RevengeMessage.Scout.InputMessage.builder()
		.withPartitionKey(sfsBattleHistory.PartitionKey)
		.withDate(sfsBattleHistory.Date)
		.build();
		
		SmartFoxConnection.getIns().sendRealMessage("revengeScout", inputMessage, false);
	}

	private void doReplay(SFSBattleHistory sfsBattleHistory)
	{
		// The replay adapter is stored in RuntimeCenterData under the cloud cover before
		// ShowBatleScene is called.
		CloudCoverController.show0(CloudCoverController.Anims.cover, null);

		RuntimeCenterData.currentBattleAdpater = new ServerReplayBattleAdapter(sfsBattleHistory.battleData);
		ScreenManager.ShowBatleScene();
	}

	private void doClaimDefenseReward(SFSBattleHistory sfsBattleHistory)
	{
		var inputMessage = BattleHistoryMessage.ClaimReward.InputMessage.builder()
			.withDate(sfsBattleHistory.Date)
			.withAllowLog(true)
			.withPartitionKey(sfsBattleHistory.PartitionKey)
			.build();

		SmartFoxConnection.getIns().sendRealMessage("claim_replay_reward", inputMessage, false);
	}

	private void doViewBattleReward(SFSBattleHistory sfsBattleHistory)
	{
	}
}
