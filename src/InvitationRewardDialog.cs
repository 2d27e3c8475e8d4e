/*
 * Lists invitation rewards by serving as the TableView's data source over an ISFSArray, with one
 * InvitationRewardItem per element. setData must run before the table asks for rows, because it
 * stores the array, picks the title for the empty or non-empty case, attaches itself and reloads.
 */
using Sfs2X.Entities.Data;
using Tacticsoft;
using UnityEngine;
using UnityEngine.UI;

public class InvitationRewardDialog : BaseDialog, ITableViewDataSource
{
    public Text title;
    public InvitationRewardItem m_cellPrefab;
    public TableView m_tableView;
    private ISFSArray arrData;

    public void setData(ISFSArray arr)
    {
        arrData = arr;
        if (arrData.Count == 0)
        {
            title.text = new EmptyInvitationRewardLanguage().getText();
        }
        else
        {
            title.text = new InvitationRewardTitleLanguage().getText();
        }

        m_tableView.dataSource = this;
        m_tableView.ReloadData();
    }

    public int GetNumberOfRowsForTableView(TableView tableView)
    {
        return arrData.Count;
    }

    public float GetHeightForRowInTableView(TableView tableView, int row)
    {
        // Integer division gives a fixed height of 55 for every row.
        return 110 / 2;
    }

    public TableViewCell GetCellForRowInTableView(TableView tableView, int row)
    {
        InvitationRewardItem cell = tableView.GetReusableCell(m_cellPrefab.reuseIdentifier) as InvitationRewardItem;
        if (cell == null)
        {
            // With no reusable cell left in the table's pool, a new one is cloned from the prefab.
            cell = Object.Instantiate(m_cellPrefab);
        }

        cell.setData(arrData.GetSFSObject(row), row);
        return cell;
    }

    public void getMoreData()
    {
    }
}
