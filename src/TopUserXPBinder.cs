/*
 * Fills a Tacticsoft table with top players ranked by xp. Start subscribes to the XP leaderboard
 * event and the shared user-list event, then sends a "top_lv" request. The reply's player tags go
 * out in a "get_user_data" request stamped with requestId. Only the matching user list is kept; it
 * is sorted and the table reloads, reading rows and cells from topUserList. OnDestroy removes both
 * listeners.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

[DisallowMultipleComponent]
public class TopUserXPBinder : MonoBehaviour, Tacticsoft.ITableViewDataSource
{
	[SerializeField]
	private Tacticsoft.TableView tableView;

	/// <summary>
	/// Identifies this binder's user-data request among replies on the shared user-list event;
	/// Start rebuilds it before sending.
	/// </summary>
	private string requestId = GameUtils.getCurrentTimeJava().ToString();

	private List<SFSVPLeaderBoardData> sfsLeaderBoards = new List<SFSVPLeaderBoardData>();

	private List<SFSUser> topUserList = new List<SFSUser>();

	// Use this for initialization
	void Start()
	{
		SmartFoxConnection.getIns().sfsUserLeaderboardXPGetHandler.AddListener(handleUserTopVPMessage);
		SmartFoxConnection.getIns().sfsUserGetListHandler.AddListener(handleUserGetDataMessage);

		tableView.dataSource = this;

		// Appending the instance id keeps ids distinct for binders started at the same time value.
		requestId = GameUtils.getCurrentTimeJava().ToString() + "_" + GetInstanceID();

		getLeaderboarPlayer();
	}

	void OnDestroy()
	{
		SmartFoxConnection.getIns().sfsUserLeaderboardXPGetHandler.RemoveListener(handleUserTopVPMessage);
		SmartFoxConnection.getIns().sfsUserGetListHandler.RemoveListener(handleUserGetDataMessage);
	}

	private void getLeaderboarPlayer()
	{
		// Asks for page 0 with up to 100 entries.
		var inputMessage = UserMessage.LeaderBoard.VP.InputMessage.builder()
			.withPage(0)
			.withPageSize(100)
			.build();
		SmartFoxConnection.getIns().sendRealMessage("top_lv", inputMessage, false);
	}

	private void handleUserTopVPMessage(UserMessage.LeaderBoard.VP.OutputMessage outputMessage)
	{
		sfsLeaderBoards = outputMessage.sfsLeaderBoards;
		var playerTags = new List<string>();
		// With an empty leaderboard the user-data request still goes out, carrying no tags.
		foreach (var sfsLeaderBoardData in sfsLeaderBoards)
		{
			playerTags.Add(sfsLeaderBoardData.playerTag);
		}
		getUserData(playerTags);
	}

	private void getUserData(List<string> playerTags)
	{
		var inputMessage = UserMessage.GetList.InputMessage.builder()
			.withPlayerTags(playerTags.ToArray())
			.withRequestId(requestId)
			.build();
		SmartFoxConnection.getIns().sendRealMessage("get_user_data", inputMessage, false);
	}

	private void handleUserGetDataMessage(UserMessage.GetList.OutputMessage outputMessage)
	{
		// Every get_user_data reply reaches this listener; one whose requestId differs is ignored.
		if (requestId.Equals(outputMessage.requestId))
		{
			topUserList = outputMessage.sfsUsers;
			// Sorts the received list in place, descending: for x with xp 300 and y with xp 500
			// the comparer returns 200, so the 500 player comes first.
			topUserList.Sort((x, y) => y.xp - x.xp);

			tableView.ReloadData();
		}

	}

	public int GetNumberOfRowsForTableView(Tacticsoft.TableView tableView)
	{
		return topUserList.Count;
	}

	public float GetHeightForRowInTableView(Tacticsoft.TableView tableView, int row)
	{
		return 50;
	}

	public Tacticsoft.TableViewCell GetCellForRowInTableView(Tacticsoft.TableView tableView, int row)
	{
		// Reuses a recycled cell when the table has one, otherwise instantiates the prefab from
		// Resources.
		TopPlayerItem item = tableView.GetReusableCell("TopPlayerItem") as TopPlayerItem;
		if (item == null)
		{
			GameObject prefab = (GameObject)Resources.Load("Prefabs/Dialogs/TopPlayerDialog/TopPlayerItem/TopPlayerItem");
			GameObject tpiGO = (GameObject)Instantiate(prefab);
			item = tpiGO.GetComponent<TopPlayerItem>();
		}
		item.sfsUser = topUserList[row];
		// Rank is one-based, so row 0 shows rank 1.
		item.rankIndex = row + 1;
		return item;
	}
}
