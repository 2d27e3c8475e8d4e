/*
 * Table cell for one help request. It parses the JSON battle data stored under bd and shows its
 * name, its state, and the gap between its t value and server time, divided by 1000 before
 * formatting.
 */
using Sfs2X.Entities.Data;
using Tacticsoft;
using UnityEngine;
using UnityEngine.UI;

public class AskForHelpItem : TableViewCell
{
	public Text time_text;

	public Text name_text;

	public Text state_text;

	public void setData(ISFSObject data)
	{
		ISFSObject battleData = SFSObject.NewFromJsonData(data.GetUtfString("bd"));
		name_text.text = battleData.GetUtfString("name");
		time_text.text = GameUtils.formatDateTime((battleData.GetInt("t") - SmartFoxConnection.serverTime) / 1000, isShowMs: false);
		state_text.text = battleData.GetInt("state").ToString();
	}
}
