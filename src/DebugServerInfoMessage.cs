using UnityEngine;
using Tacticsoft;
using Sfs2X.Entities.Data;
using UnityEngine.UI;
//=====================================================================
public class DebugMessage : TableViewCell
{
	public Text keyText;       // Custom UI Text (set in Inspector)
	public Text messageText;    // Custom UI Text (set in Inspector)

	// Set the text for each UI text component
	public void setMessage( string key,string mes )
	{
		keyText.text = key;
		messageText.text = mes;
	}
}
//=====================================================================
public class DebugServerInfoDialog : MonoBehaviour, ITableViewDataSource
{
	public TableView m_tableView;           // Reference the table that uses this script (set in Inspector)
	public DebugMessage m_cellPrefab;


	ISFSObject debuginfo;
	/// <summary>
	/// A null response opens nothing. The panel is loaded from Resources and parented without
	/// keeping world position so it takes the canvas layout.
	/// </summary>
	public static void showDialog( ISFSObject debugInfo )
	{
		if( debugInfo == null )
		{
			return;
		}
		GameObject dialogPrefab = Resources.Load< GameObject >("Prefabs/Dialogs/DebugInfoDialog/DebugInfoPanel");
		GameObject dialogInstance = (GameObject) Instantiate(dialogPrefab);
		// assign to the canvas

		dialogInstance.transform.SetParent(OverlayCanvasController.getIns().transform, false);
		DebugServerInfoDialog dialog = dialogInstance .GetComponent<DebugServerInfoDialog >();
		dialog.setData(debugInfo);
	}

	/// <summary>
	/// Returns null before setData runs; GetKeys is called again on each access.
	/// </summary>
	string[] keys
	{
		get{
			if(debuginfo == null)
			{
				return null;
			}
			return debuginfo.GetKeys();
		}
	}

	void setData(ISFSObject debuginfo)
	{
		this.debuginfo = debuginfo;
		// The data source is assigned only after debuginfo is stored, because the table queries
		// row counts as soon as it has a source.
		m_tableView.dataSource = this;
	}

	public int GetNumberOfRowsForTableView( TableView tableView )
	{
		// One row per key in the server response.
		return debuginfo.GetKeys().Length;
	}

	public float GetHeightForRowInTableView( TableView tableView, int row )
	{
		// Every row uses the same fixed height.
		return 80;
	}

	public TableViewCell GetCellForRowInTableView( TableView tableView, int row )
	{
		// First get a reusable cell from the TableView
		DebugMessage cell = tableView.GetReusableCell( m_cellPrefab.reuseIdentifier ) as DebugMessage;

		// If a reusable cell isn't available, create a new one by instantiating the cell prefab
		if( cell == null )
		{
			// Cells are recycled by the TableView, so content must be set on every call.
			cell = (DebugMessage)Instantiate( m_cellPrefab );
		}

		// Set the cell's content to display the correct data
		cell.setMessage(keys[row],debuginfo.GetUtfString(keys[row]));

		return cell;
	}
	
	public void getMoreData()
	{
	}
}
//=====================================================================
public class DebugServerInfoTouch : MonoBehaviour,ICallbackPerform
{
	private int count = 0;
	private int minute = 0;	
	public void touch()
	{
		count++;
		if(count == 9)
		{
			count = 0;
			new DeBugMessage().addCallback(this).exe();
		}
	}
	
	public class DeBugMessage : BaseMessageObject
	{
		
		public ISFSObject outputMessage{ 
			get;
			private set;
		}
		
		override protected string command {
			get {
				return "debug_server_info";
			}
		}		
		/// <summary>
		/// The raw response is stored before the base handling runs, so it is ready for the
		/// callback.
		/// </summary>
		override protected bool onExtensionResponse (string cmd,ISFSObject o)
		{
			outputMessage = o;
			return base.onExtensionResponse(cmd,o);
		}
	}

	/// <summary>
	/// Only debug responses open the dialog; any other callback object is ignored.
	/// </summary>
	public void perform( object o )
	{

		if( o is DeBugMessage)
		{
			DeBugMessage deBugMessage = o as DeBugMessage;
			DebugServerInfoDialog.showDialog(deBugMessage.outputMessage);
		}
	}
}
