/*
 * Fetches results for a long tag list in batches of up to ten, one server request at a time. The
 * caller starts with startGet and receives each response through OnExtensionResponse and the
 * callback. It then calls getMore for the next batch, while state tracks normal, sending,
 * outoflist and remove.
 */
using System.Collections.Generic;
using Sfs2X.Entities.Data;

public class TopTaskController
{
	private List<string> tagGet ;
	private string keyGet = string.Empty;
	private ISFSArray paramArrs ;
	private OnGetTopTaskCallBack callback ;
	private string command = string.Empty;
	private List<ISFSArray> listArrTag;
	private string requestId;


	public TopTaskController(List<string> tagGet , string keyGet, ISFSArray paramArrs , string command , OnGetTopTaskCallBack callback , string requestId)
	{
		this.keyGet = keyGet;
		this.tagGet = tagGet;
		this.paramArrs = paramArrs;
		this.callback = callback;
		this.command = command;
		prepareListArr ();
		state = TopTaskState.normal;
		this.requestId = requestId;
	}

	public TopTaskState state
	{
		get;
		private set;
	}

	private void prepareListArr()
	{
		listArrTag = new List<ISFSArray> ();
		ISFSArray temp = SFSArray.NewInstance ();
		// Loops one past the end so that the last, partly filled batch is added. For example, 23
		// tags give batches of 10, 10 and 3, while an empty list still yields one empty batch and
		// so one request.
		for (int i = 0; i <= tagGet.Count; i++)
		{
			if(tagGet.Count == i)
			{
				listArrTag.Add(temp);
				break;
			}

			if(temp.Count == 10)
			{
				listArrTag.Add(temp);
				temp = SFSArray.NewInstance();
			}
			temp.AddUtfString(tagGet[i]);
		}
	}

	public void startGet()
	{
		getContinue ();
	}

	void getContinue()
	{
		if(state == TopTaskState.normal && listArrTag.Count > 0)
		{
			ISFSArray arr = listArrTag[0] ;

			listArrTag.RemoveAt(0);
			ISFSObject json = SFSObject.NewInstance();
			json.PutSFSArray (this.keyGet , arr);
			json.PutSFSArray ("params" , paramArrs);
			json.PutUtfString ("request_id" , this.requestId);
			state = TopTaskState.sending ;
			SmartFoxConnection.send (this.command , json , null); 
		}
	}


	public void cancel()
	{
		this.state = TopTaskState.remove;
	}

	public void getMore(){getContinue ();}

	public void OnExtensionResponse(string cmd, ISFSObject o)
	{
		// Responses for another command or request_id, or any that arrive after cancel, are
		// ignored; outoflist marks that the last batch has been answered.
		if(state != TopTaskState.remove && cmd.Equals(this.command) && o.GetUtfString("request_id") == this.requestId){
			if(listArrTag.Count > 0)
			{
				state = TopTaskState.normal ;
			}
			else
			{
				state = TopTaskState.outoflist ;
			}
			this.callback.OnGetResult(o , requestId);
		}
	}
}
