/*
 * Lists the player's help requests in a TableView. Start runs a GetUserAskForHelpListJob; on each
 * job callback this class takes the job's list and reloads the table. A fresh AskForHelpItem cell
 * is built for each requested row, at a fixed height of 50.
 */
using Sfs2X.Entities.Data;
using Tacticsoft;
using UnityEngine;

public class UserAskForHelpListController : MonoBehaviour, ICallbackPerform, ITableViewDataSource
{
	private string playerTag => SmartFoxConnection.playerTag;

	public GameObject askForHelpItem;

	public TableView m_tableView;

	private AskForHelpJobs.GetUserAskForHelpListJob getUserAskForHelpListJob;

	private ISFSArray arrQuestion;

	private void Start()
	{
		exeGetUserAskForHelpListJob();
	}

	private void exeGetUserAskForHelpListJob()
	{
		getUserAskForHelpListJob = new AskForHelpJobs.GetUserAskForHelpListJob(playerTag);
		getUserAskForHelpListJob.addCallback(this).exe();
	}

	public void perform(object o)
	{
		if (o is AskForHelpJobs.GetUserAskForHelpListJob)
		{
			OnGetUserAskForHelpListJobCompleted((AskForHelpJobs.GetUserAskForHelpListJob)o);
		}
	}

	private void OnGetUserAskForHelpListJobCompleted(AskForHelpJobs.GetUserAskForHelpListJob t)
	{
		// This is the job's own array, which later responses extend. The table is bound here, so
		// row counts are only asked for once arrQuestion is set.
		arrQuestion = t.askForHelpList;
		m_tableView.dataSource = this;
		m_tableView.ReloadData();
	}

	public int GetNumberOfRowsForTableView(TableView tableView)
	{
		return arrQuestion.Count;
	}

	public float GetHeightForRowInTableView(TableView tableView, int row)
	{
		return 50f;
	}

	public TableViewCell GetCellForRowInTableView(TableView tableView, int row)
	{
		GameObject gameObject = UnityEngine.Object.Instantiate(askForHelpItem);
		AskForHelpItem component = gameObject.GetComponent<AskForHelpItem>();
		component.setData(arrQuestion.GetSFSObject(row));
		return component;
	}
}
