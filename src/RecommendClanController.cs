/*
 * Keeps one shared recommendation loader. The first getRecommend sends a suggestion request for 50
 * clans, perform then starts a TopTaskController to fetch those clans' details, and OnGetResult
 * caches the returned array. callback hands that array to the waiting listeners. The static entry
 * points only reach pending tasks after instance has been read once, and OnDisconnect decides
 * whether the request is sent again.
 */
using System.Collections.Generic;
using Sfs2X.Entities.Data;
using Sfs2X.Bitswarm;
using UnityEngine;

public class RecommendClanController : ICallbackPerform, OnGetTopTaskCallBack
{
    private static RecommendClanController ins;
    private ClanSuggestionMessages.GetClanSuggestionMessage mes;
    private TopTaskController getInfo;
    private ISFSArray arrData;
    public static RecommendClanController instance
    {
        get //treat like a variable
        {
            if (ins == null)
            {
                ins = new RecommendClanController();
            }
            return ins;
        }
    }

    /// <summary>
    /// One request serves all callers: if no request exists yet, it is sent and the listener
    /// queued; if data has arrived, the listener is answered at once from the cache; if the request
    /// is still in flight, the listener is only queued.
    /// </summary>
    public void getRecommend(RecommendClanCallback callback)
    {
        if (mes == null)
        {
            _getRecommend();
            listCallback.Add(callback);
        }
        else //mes di boi
        {
            if (arrData != null)
            {
                callback.callback(arrData);
            }
            else
            {
                listCallback.Add(callback);
            }
        }
    }

    public void removeCallback(RecommendClanCallback callback)
    {
        listCallback.Remove(callback);
    }

    private List<RecommendClanCallback> listCallback = new List<RecommendClanCallback>();
    private void _getRecommend()
    {
        mes = new ClanSuggestionMessages.GetClanSuggestionMessage(50);
        mes.addCallback(this).exe();
    }

    private List<TopTaskController> list = new List<TopTaskController>();
    private void _addTop(TopTaskController topTask)
    {
        list.Add(topTask);
    }

    public static void addTop(TopTaskController topTask)
    {
        if (ins != null)
        {
            ins._addTop(topTask);
        }
    }

    public static void onExtensionResponse(string cmd, ISFSObject o)
    {
        if (ins != null)
        {
            ins._onExtensionResponse(cmd, o);
        }
    }

    private void _onExtensionResponse(string cmd, ISFSObject o)
    {
        // Tasks whose state is remove are dropped, and the response goes to the rest. Stepping the
        // index back after RemoveAt keeps the element shifted into that slot from being skipped:
        // with [removed, B], index 0 is removed, a becomes -1 then 0, and B is handled.
        for (int a = 0; a < list.Count; a++)
        {
            if (list[a].state == TopTaskState.remove)
            {
                list.RemoveAt(a);
                a--;
            }
            else
            {
                list[a].OnExtensionResponse(cmd, o);
            }
        }
    }

    public void perform(object o)
    {
        // Only completion of the suggestion message is handled; the keys added below name the
        // detail fields fetched for each tag in mes.listClan.
        if (o == mes)
        {
            ISFSArray getArr = SFSArray.NewInstance();
            getArr.AddUtfString("ns");//name
            getArr.AddUtfString("quota");//quota
            getArr.AddUtfString("ts");//clan tag
            getArr.AddUtfString("li");//logo
            getArr.AddUtfString("members");//member
            getArr.AddUtfString("ds");//description
            getArr.AddUtfString("pi");//point
            getArr.AddUtfString("scroll");
            getArr.AddUtfString("ti");//type join
            getArr.AddUtfString("eti");
            getArr.AddUtfString("def_cam_id");//defense camp ids
            getArr.AddUtfString("def_end");
            getArr.AddUtfString("camp_id");//campaign camp ids
            getArr.AddUtfString("cam_end");
            getInfo = new TopTaskController(mes.listClan, "clan_tag_arr", getArr, "clan_get_info", this, ClanDialog.tabs.SearchClan.ToString());
            addTop(getInfo);
            getInfo.startGet();
        }
    }

    public void OnGetResult(ISFSObject result, string state)
    {
        // Data is kept only when the state equals the SearchClan tab name, the same label given to
        // the TopTaskController in perform.
        if (ClanDialog.tabs.SearchClan.ToString().Equals(state))
        {
            //build info
            this.arrData = result.GetSFSArray("arr");
        }
    }

    public void OnFinishGetResult()
    {

    }

    public void callback()
    {
        // listCallback is not cleared, so listeners stay registered until removeCallback and get
        // any later delivery too.
        for (int a = 0; a < listCallback.Count; a++)
        {
            listCallback[a].callback(arrData);
        }
    }

    /// <summary>
    /// Drops pending tasks on disconnect. The cached arrData is kept; mes is cleared when no data
    /// has arrived yet, so the next getRecommend sends the request again.
    /// </summary>
    public void OnDisconnect()
    {
        list.Clear();
        if (arrData == null)
        {
            mes = null;
        }
    }
}
