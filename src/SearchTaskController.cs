/*
 * Runs clan searches through the server's cs extension command. SearchTaskController sends the
 * exact phrase first; each time a reply comes back empty, it falls back to prefix wildcard queries
 * until a reply has results or the steps run out, then hands the array to the callback.
 * SearchTaskTimeController sends a single create_time range query. Both match replies by cmd and
 * their own request_id, and startSearch must run first so the listener exists before the request
 * goes out.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Sfs2X;
using Sfs2X.Core;
using Sfs2X.Util;
using Sfs2X.Entities;
using Sfs2X.Entities.Data;

public class SearchTaskController
{
    /// <summary>
    /// Both controllers share the cs command, so this id is what lets each ignore the other's
    /// replies.
    /// </summary>
    public const string request_id = "clan_search_string"; 
    SearchPhase searchPhase;
    int searchStep;
    OnSearchCallback callback;
    ISFSArray arr;
    /// <summary>
    /// Set to sending while a query is out and back to normal when its reply arrives.
    /// </summary>
    public searchStae state;
    public SearchTaskController(string searchPhase, OnSearchCallback callback)
    {
        this.searchPhase = new SearchPhase(searchPhase);
        // -1 marks the exact-phrase step. Each accepted reply increments it before next picks the
        // following query.
        this.searchStep = -1;
        this.arr = SFSArray.NewInstance();
        this.callback = callback;
    }

    public void startSearch()
    {
        // The listener stays registered until cancel is called, including after the final
        // callback.
        SmartFoxConnection.AddEventListener(SFSEvent.EXTENSION_RESPONSE, OnExtensionResponse);
        next();
    }

    public void cancel()
    {
        SmartFoxConnection.RemoveEventListener(SFSEvent.EXTENSION_RESPONSE, OnExtensionResponse);
        
    }

    void next()
    {
        if (searchPhase.isOneWord)
        {
            nextOneWord();
        }
        else
        {
            nextManyWord();
        }
    }

    /// <summary>
    /// For one word: step -1 sends the exact phrase, step 0 sends the phrase with a wildcard, and
    /// any later step reports arr, which is empty by then, to the callback.
    /// </summary>
    void nextOneWord()
    {
        if (searchStep == -1)
        {
            doSearchPhase(searchPhase.searchPhaseText);
        }
        else if (searchStep == 0)
        {
            doSearchWildcard(searchPhase.searchPhaseText);
        }
        else
        {
            if(callback != null)
            callback.onSearchResult(arr);
        }
    }        

    /// <summary>
    /// For "red dragon clan": step -1 sends the whole phrase. Steps 0 to 2 send "dragon*", "clan*"
    /// and "red*", longest word first. Step 3 equals Count and reports the last, empty, result.
    /// </summary>
    void nextManyWord()
    {
        if (searchStep == -1)
        {
            doSearchPhase(searchPhase.searchPhaseText);
        }
        else if (searchStep < searchPhase.searchPhases.Count)
        {
            doSearchWildcard(searchPhase.searchPhases[searchStep]);
        }
        else
        {
            if (callback != null)
                callback.onSearchResult(arr);
        }
    }


    void doSearchPhase(string phase)
    {
        ISFSObject o = SFSObject.NewInstance();
        // For the phrase red dragon, the value sent is 'ns:"red dragon"' with the outer single
        // quotes included.
        string param1 = string.Format(@"'ns:""{0}""'", phase);
        o.PutUtfString("ns", param1);
        sendCommand(o);
    }

    void doSearchWildcard(string phase)
    {
        ISFSObject o = SFSObject.NewInstance();
        // For dragon, the value sent is 'ns:dragon*', a prefix match on ns.
        string param1 = string.Format(@"'ns:{0}*'", phase);
        o.PutUtfString("ns", param1);
        sendCommand(o);
    }

    //dùng chung cho TH search
    void sendCommand(ISFSObject o)
    {
        o.PutUtfString("request_id", request_id);
        state = searchStae.sending;
        SmartFoxConnection.send("cs", o, null); 
    }

    void OnExtensionResponse(BaseEvent e)
    {
        string cmd = (string)e.Params["cmd"];
        ISFSObject param = (ISFSObject)e.Params["params"];

        // Replies with another cmd or request_id are ignored, so the time search never advances
        // this one.
        if (("cs").Equals(cmd) && request_id.Equals(param.GetUtfString("request_id")))
        {
            searchStep++;
            state = searchStae.normal;
            // arr is replaced by every reply, so after all steps come back empty the callback
            // receives the last empty array.
            this.arr = param.GetSFSArray("s");

            // Only an empty reply triggers the next step; the first non-empty reply ends the
            // search.
            if (arr.Count == 0)
            {
                next();
            }
            else if (callback != null)
            { 
                callback.onSearchResult(arr);
            }
        }
     } 

     /// <summary>
     /// Collects the entries whose cam_end lies less than 14 whole days before serverTime. The day
     /// count is truncated, so 13.9 days gives 13 and the entry is collected. A cam_end later than
     /// serverTime gives a negative count and is collected too.
     /// </summary>
     ISFSArray checkClanArr(ISFSArray arr)
    {
        long camEnd;
        ISFSObject obj = null;
        long camTimeLeft;
        ISFSArray clanArrRemove = SFSArray.NewInstance();
        for (int i = 0; i < arr.Count; i++)
        {
            obj = arr.GetSFSObject(i);

            camEnd = obj.GetLong("cam_end"); 
             camTimeLeft = (SmartFoxConnection.serverTime - camEnd) / 86400000L;
            if (camTimeLeft < 14 )
            {
                clanArrRemove.AddSFSObject(obj);
                 
            }
        }

        return clanArrRemove;
        
    }

    /// <summary>
    /// Orders strings by length, longest first. Compare("red", "dragon") returns 6 - 3 = 3, which
    /// places "dragon" before "red".
    /// </summary>
    public class SearchSort : IComparer<string>
    {
        static SearchSort ins;
        private SearchSort()
        {

        }

        /// <summary>
        /// Created on first use and reused for every later sort.
        /// </summary>
        public static SearchSort getIns()
        {
            if (ins == null)
            {
                ins = new SearchSort();
            }
            return ins;
        }

        #region IComparer implementation
        public int Compare(string str1, string str2)
        {
            return str2.Length - str1.Length;
        }
        #endregion

    }
    /// <summary>
    /// The input is trimmed and split on single spaces. Runs of spaces leave empty pieces, which
    /// are dropped, so "red  dragon" yields two words. searchPhases stays null when the trimmed
    /// text has no space.
    /// </summary>
    public class SearchPhase
    {
        public SearchPhase(string searchPhase)
        {
            this.searchPhaseText = searchPhase.Trim();
            string[] searchWords = searchPhaseText.Split(' ');
            if (searchWords.Length > 1)
            {
                searchPhases = new List<string>();
                string sw = null;
                for (int i = 0; i < searchWords.Length; i++)
                {
                    sw = searchWords[i];
                    sw = sw.Trim();
                    if (sw.Length > 0)
                    {
                        this.searchPhases.Add(sw);
                    }
                }
                searchPhases.Sort(SearchSort.getIns());
            }
        }

        public string searchPhaseText
        {
            get;
            private set; 
        }

        public List<string> searchPhases
        {
            get;
            private set;
        }

        public bool isOneWord
        {
            get
            {
                // Treats both a null list and a single-entry list as one word, so either takes the
                // two-step path.
                return searchPhases == null || (searchPhases.Count == 1);
            }
        }

        public override string ToString()
        {
            string sw = string.Empty;
            if (searchPhases != null)
            {
                sw = sw + searchPhases.Count + ": ";
                for (int i = 0; i < searchPhases.Count; i++)
                {
                    sw = sw + searchPhases[i] + ", ";
                }
            }

            // Text for logging only; the search does not use it.
            return string.Format("[SearchTaskController searchPhase = {0}, searchPhases: {1}], is One Word : {2}", searchPhaseText, sw, isOneWord);
        }
    }
}

public class SearchTaskTimeController
{
    public const string request_id = "clan_search_time";
    /// <summary>
    /// Starts empty, so a reply without a usable "s" still reports an empty array rather than null.
    /// </summary>
    ISFSArray arr = SFSArray.NewInstance();
    long timeSearch;
    OnSearchCallback callback;
    public searchStae state;
    public SearchTaskTimeController(long timeCurrent, OnSearchCallback callback)
    {
        this.timeSearch = timeCurrent;
        this.callback = callback;
    }

    public void startSearch()
    {
        SmartFoxConnection.AddEventListener(SFSEvent.EXTENSION_RESPONSE, OnExtensionResponse);
        doSearchTime();
    }

    public void cancel()
    {
        SmartFoxConnection.RemoveEventListener(SFSEvent.EXTENSION_RESPONSE, OnExtensionResponse);
        state = searchStae.normal;
    }

    void doSearchTime()
    {
        // The range runs from 120 hours to 24 hours before server time, with the older bound first
        // as "[from TO to]" requires.
        long time2 = SmartFoxConnection.serverTime - GameUtils.hourToMilliseconds(120);//trừ đi 5 ngày tính theo milisec
        long time1 = SmartFoxConnection.serverTime - GameUtils.hourToMilliseconds(24);
        string param1 = string.Format(@"'create_time:[{0} TO {1}]'", time2, time1);
        ISFSObject o = SFSObject.NewInstance();
        o.PutUtfString("ns", param1);
        o.PutUtfString("request_id", request_id);
        state = searchStae.sending;
        SmartFoxConnection.send("cs", o, null);
    }

    void OnExtensionResponse(BaseEvent e)
    {
        string cmd = (string)e.Params["cmd"];
        ISFSObject param = (ISFSObject)e.Params["params"];
        // Like the name search, only "cs" responses carrying this request_id are accepted.
        if (("cs").Equals(cmd) && request_id.Equals(param.GetUtfString("request_id")))
        {
            state = searchStae.normal;

            // When "s" is missing or null, arr keeps its previous value.
            if (param.ContainsKey("s") && !param.IsNull("s"))
            {
                arr = param.GetSFSArray("s");
            }
            // Unlike the name search, this one unregisters itself before reporting, so one request
            // produces one callback.
            cancel();
            callBackResult();
        }
    }
    void callBackResult()
    {
        if (callback != null)
        {
            callback.onSearchResult(arr);
        }
    }
}
