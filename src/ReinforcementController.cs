using System;
using System.Collections.Generic;
using UnityEngine;
using Sfs2X.Entities.Data;

/// <summary>
/// Archer queue.
/// </summary>
public class BaseReinforcement {
	private int goldChange;
	private int diamondChange;
	private List<ReinforcementObject> clientQueue = new List<ReinforcementObject>();

	public BaseReinforcement (ArmyType armyType) {
		this.armyType = armyType;
	}

	public List<ReinforcementObject> queue {
		get {
			return clientQueue;
		}
	}

	public bool isRunning {
		get {
			return currentReinforcement != null;
		}
	}

	public ArmyType armyType {
		get;
		private set;
	}

	/// <summary>
	/// Gets the current reinforcement.
	/// </summary>
	/// <value>The current reinforcement.</value>
	public ReinforcementObject currentReinforcement {
		get;
		private set;
	}

	/// <summary>
	/// Add server data.
	/// </summary>
	/// <param name="serverStartTime">Server start time.</param>
	/// <param name="sortedList">Sorted list.</param>
	public void addServerData (long serverStartTime, List<ISFSObject> sortedList) {
		updateDataFormServer (serverStartTime, sortedList);
	}

	/// <summary>
	/// Updates the queue.
	/// </summary>
	/// <param name="serverStartTime">Server start time.</param>
	/// <param name="sortedList">Sorted list.</param>
	public void updateQueue (long serverStartTime, List<ISFSObject> sortedList) {
		// The running item is no longer in clientQueue, so it is added back to the count before
		// comparing with the server list.
		int queueSize = clientQueue.Count;
		if (currentReinforcement != null) {
			queueSize ++;
		}

		// The server list is applied only when its length matches the local one. A mismatched
		// reply is ignored and local state is kept.
		if (queueSize == sortedList.Count) {
			updateDataFormServer (serverStartTime, sortedList);
		} else {
			// hack simultaneous request
		}
	}

	/// <summary>
	/// Updates the data from server.
	/// </summary>
	/// <param name="serverStartTime">Server start time.</param>
	/// <param name="sortedList">Sorted list.</param>
	private void updateDataFormServer (long serverStartTime, List<ISFSObject> sortedList) {
		// The queue is rebuilt from scratch, so any local item that was not yet sent is dropped
		// here.
		cleanQueueBeforeGetServerData();
		if (sortedList.Count > 0) {
			// Server finish times are rebased onto the client clock by chaining durations.
			// Example: serverStartTime 1000, finishes 1500 and 1800, client now 50000 gives client
			// windows 50000–50500 and 50500–50800.
			long clientStart = GameUtils.getCurrentTimeJava();
			long lastServerFinish = serverStartTime;
			long lastClientFinish = clientStart;

			ISFSObject itemData = null;
			int unitTypeId = 0;
			long serverFinish = 0;
			long clientFinish = 0;
			long diffTime = 0;

            ISFSObject casualty = SFSObject.NewInstance();
			for (int i = 0; i < sortedList.Count; i ++) {
				itemData = sortedList[i];
				unitTypeId = itemData.GetInt ("uti");
				serverFinish = itemData.GetLong ("uftl");

                // An entry that already finished by the server's current time is not queued. Each
                // such entry lowers its unit's casualty count by one instead.
                if (serverFinish <= serverStartTime) {
                    casualty = addCasualtytoISFSObject(casualty, unitTypeId.ToString());
                } else {
                    // The next item starts where the previous one ended, on both clocks, so only
                    // server-side differences are used and clock skew between client and server
                    // cancels out.
                    clientStart = lastClientFinish;
                    serverStartTime = lastServerFinish;
                    diffTime = serverFinish - serverStartTime;
                    clientFinish = clientStart + diffTime;
                    lastClientFinish = clientFinish;
                    lastServerFinish = serverFinish;
                    queue.Add(new ReinforcementObject(unitTypeId, serverFinish, clientStart, clientFinish));
                }
			}

            // Casualties and the shortened queue are sent only when at least one entry had already
            // finished.
            if (casualty.GetKeys().Length > 0)
            {
                ReinforcementController.instance.casualties.updateCasualties(casualty);
                SendQueueToServer();
            }

			// Every item is queued first and only the head is promoted to current, so ordering
			// follows sortedList.
			startReinforcementFromDataServer();
		}
	}

    private ISFSObject addCasualtytoISFSObject(ISFSObject casualty, string unitTypeId)
    {
        // The first occurrence of a unit type stores -1 and each further one decrements it.
        // Example: three entries of type 12 give {"12": -3}.
        int count = -1;
        if (casualty.ContainsKey(unitTypeId))
        {
            count = casualty.GetInt(unitTypeId);
            count--;
            casualty.RemoveElement(unitTypeId);
        }
        casualty.PutInt(unitTypeId, count);
        return casualty;
    }

    private void cleanQueueBeforeGetServerData () {
		clientQueue.Clear ();
		currentReinforcement = null;
	}

	/// <summary>
	/// Starts the process.
	/// </summary>
	public void startReinforcementFromDataServer () {
		if (!isRunning) {
			if (clientQueue.Count > 0) {
				ReinforcementObject item = clientQueue [0];
				currentReinforcement = item;
				clientQueue.RemoveAt (0);
				item.changeToCurrent();
			}
		}
	}

	/// <summary>
	/// Update this instance.
	/// </summary>
	public void updateMe () {
		if (currentReinforcement != null) {
			currentReinforcement.updateMe ();
			// When an item finishes, the next queued item is not started here; the queue is sent
			// and the server's reply rebuilds it.
			if (currentReinforcement.isFinish) {
                ISFSObject casualty = SFSObject.NewInstance();
                casualty.PutInt(currentReinforcement.unitTypeId.ToString(), -1);
                ReinforcementController.instance.casualties.updateCasualties(casualty);
				currentReinforcement = null;
                SendQueueToServer();
			}
		}
	}

	/// <summary>
	/// Only the running item is dropped. The waiting items stay in clientQueue for the next server
	/// sync.
	/// </summary>
	public void onConnectionLost () {
		if (currentReinforcement != null) {
			currentReinforcement = null;
		}
	}

	/// <summary>
	/// Adds the queue.
	/// </summary>
	/// <param name="item">Item.</param>
	public void addQueue (ReinforcementObject item, int diamond = 0) {
		// With auto-reinforce on, nothing is queued. The cost is charged and the casualty is
		// reduced at once.
		if (UserController.getAutoReinforceBool (SmartFoxConnection.getMe ())) {
			goldChange -= UnitManager.instance.getTrainCostUnitType (item.unitTypeId);
			SendQueueToServer ();
            ISFSObject casualty = SFSObject.NewInstance();
            casualty.PutInt(item.unitTypeId.ToString(), -1);
            ReinforcementController.instance.casualties.updateCasualties(casualty);
        } else {
			clientQueue.Add (item);
			if (diamond > 0) {
				diamondChange -= diamond;
				// Paying with diamonds also subtracts the player's entire current gold, not the
				// unit's cost.
				goldChange -= UserController.getUserGold (SmartFoxConnection.getMe ());
				SendQueueToServer ();
			} else {
				goldChange -= UnitManager.instance.getTrainCostUnitType (item.unitTypeId);
				if (currentReinforcement == null) {
					// Gold-only additions while an item runs are held in goldChange until the next
					// send.
					SendQueueToServer (); //not send queue when running,send when finished to save request
				}
			}
		}
	}

	/// <summary>
	/// Removes the reinforce in client queue.
	/// </summary>
	/// <param name="item">Item.</param>
	public void removeReinforceInClientQueue (ReinforcementObject item) {
		// The refund is added to goldChange before removal and goes out with the next send.
		goldChange += UnitManager.instance.getTrainCostUnitType (item.unitTypeId);
		// Items built locally with isNotSendToServer are removed with no rebuild of the rest.
		if (item.isNotSendToServer) {
			clientQueue.Remove (item);
		} else {
			// Cancelling the running item drops it, and every waiting item is recreated with zero
			// times and flagged as not yet sent, so timing comes from the server again.
			if (item.isCurrent) {
				currentReinforcement = null;
				List<ReinforcementObject> newQueue = new List<ReinforcementObject> ();
				for (int i = 0; i < clientQueue.Count; i ++) {
					newQueue.Add (ReinforcementObject.NewInstance (clientQueue [i].unitTypeId, true));
				}
				clientQueue = new List<ReinforcementObject> (newQueue);
			} else {
				clientQueue.Remove (item);
				List<ReinforcementObject> newQueue = new List<ReinforcementObject> ();
				for (int i = 0; i < clientQueue.Count; i ++) {
					newQueue.Add (ReinforcementObject.NewInstance (clientQueue [i].unitTypeId, true));
				}
				clientQueue = newQueue;
			}
		}
		if (currentReinforcement == null) {
			SendQueueToServer (); //not send queue when running,send when finished to save request
		}
	}

	/// <summary>
	/// Checks the send to server in warning state.
	/// </summary>
	public void checkSendToServer () {
		// Used to flush pending gold. Unlike SendQueueToServer, this sends the running item at the
		// front of the queue.
		if (goldChange != 0) {
			List<ReinforcementObject> newQueue = new List<ReinforcementObject> (clientQueue);
			if (currentReinforcement != null) {
				newQueue.Insert (0, currentReinforcement);
			}
			// goldChange is reset before the request so later changes start a new delta.
			int currChangeGold = goldChange;
			goldChange = 0;
			requestUpdateReinforcementQueueToServer (armyType, newQueue, currChangeGold);
		}
	}

	/// <summary>
	/// Requests the update reinforcement queue to server.
	/// </summary>
	/// <param name="armyType">Army type.</param>
	/// <param name="reinforcementList">Reinforcement list.</param>
	/// <param name="goldChange">Gold change.</param>
	private void requestUpdateReinforcementQueueToServer (ArmyType armyType,
		List<ReinforcementObject> reinforcementList, int goldChange, int diamondChange = 0) {
		ISFSArray list = SFSArray.NewInstance ();
		for (int i = 0; i < reinforcementList.Count; i ++) {
			list.AddSFSObject (reinforcementList [i].toSFSObject ());
		}
		ISFSObject retObj = SFSObject.NewInstance ();
		retObj.PutInt ("army_type", (int)armyType);
		retObj.PutSFSArray ("queue", list);

		retObj.PutInt ("gold", goldChange);
		// The diamond field is written only for a negative (spent) amount.
		if (diamondChange < 0) {
			retObj.PutInt ("diamond", diamondChange);
		}
		SmartFoxConnection.send ("update_reinforcement", retObj);
	}

	/// <summary>
	/// Sends the queue to server.
	/// </summary>
	private void SendQueueToServer () {
		// Pending deltas are taken and zeroed on every send, so each change is reported once. The
		// running item is not part of the queue sent here.
		int currChangeGold = goldChange;
		goldChange = 0;

		if (diamondChange < 0) {
			int currChangeDiamond = diamondChange;
			diamondChange = 0;
			requestUpdateReinforcementQueueToServer (armyType, clientQueue, currChangeGold, currChangeDiamond);
		} else {
			requestUpdateReinforcementQueueToServer (armyType, clientQueue, currChangeGold);
		}
	}

	/// <summary>
	/// Boosts the queue.
	/// </summary>
	public void boostQueue (int diamond) {
		// Boosting finishes everything at once. Each waiting and running unit lowers its casualty
		// count by one, then the queue is emptied.
		ISFSObject lostObject = SFSObject.NewInstance ();
		for (int i = 0; i < clientQueue.Count; i ++) {
			lostObject = addCasualtytoISFSObject (lostObject, clientQueue [i].unitTypeId.ToString ());
		}
		if (currentReinforcement != null) {
			lostObject = addCasualtytoISFSObject (lostObject, currentReinforcement.unitTypeId.ToString ());
			currentReinforcement = null;
		}
		ReinforcementController.instance.casualties.updateCasualties (lostObject);

		clientQueue.Clear ();
		diamondChange -= diamond;
		SendQueueToServer ();
	}

	/// <summary>
	/// Reinforces all.
	/// </summary>
	/// <param name="list">List.</param>
	/// <param name="gold">Gold.</param>
	/// <param name="diamond">Diamond.</param>
	public void reinforceAll (List<ReinforcementObject> list, int gold, int diamond) {
		// The total gold for the whole list is charged once, whether or not auto-reinforce is on.
		goldChange -= gold;

		if (UserController.getAutoReinforceBool (SmartFoxConnection.getMe ())) {
			ReinforcementController.instance.casualties.updateCasualties (exchangeListToCasualtySFSObject (list));
		} else {
			for (int i = 0; i < list.Count; i ++) {
				clientQueue.Add (list [i]);
			}
		}

		// A diamond payment is sent at once; otherwise sending waits until nothing is running.
		if (diamond > 0) {
			diamondChange -= diamond;
			SendQueueToServer ();
		} else if (currentReinforcement == null) {
			//not send queue when running,send when finished to save request
			SendQueueToServer ();
		}
	}

	/// <summary>
	/// independent casualties
	/// Exchanges the list to casualty S fs object.
	/// </summary>
	/// <returns>The list to casualty S fs object.</returns>
	/// <param name="list">List.</param>
	private ISFSObject exchangeListToCasualtySFSObject (List<ReinforcementObject> list) {
		ISFSObject casualties = SFSObject.NewInstance ();
		ReinforcementObject item = null;
		for (int i = 0; i < list.Count; i ++) {
			item = list [i];
			int number = 0;
			// Repeated unit types accumulate: two entries of type 5 give {"5": -2}.
			if (casualties.ContainsKey (item.unitTypeId.ToString ())) {
				number = casualties.GetInt (item.unitTypeId.ToString ());
			}
			casualties.PutInt (item.unitTypeId.ToString (), (number - 1));
		}
		return casualties;
	}

	/// <summary>
	/// Counts the unit in queue.
	/// </summary>
	/// <returns>The unit in queue.</returns>
	/// <param name="unitType">Unit type.</param>
	public int countUnitInQueue (int unitType) {
		int count = 0;
		for (int i = 0; i < clientQueue.Count; i ++) {
			if (clientQueue [i].unitTypeId == unitType) {
				count ++;
			}
		}

		if (currentReinforcement != null && currentReinforcement.unitTypeId == unitType) {
			count ++;
		}
		return count;
	}

	/// <summary>
	/// Counts the reinforcement time.
	/// </summary>
	/// <returns>The reinforcement time.</returns>
	public long countReinforcementTime () {
		// Result is in milliseconds. Example: two waiting units with 30 s train time plus 12 s
		// left on the running one gives 72000.
		long remainTime = 0;

		ReinforcementObject item = null;
		for (int i = clientQueue.Count - 1; i > -1; i --) {
			item = clientQueue [i];
			remainTime += UnitManager.instance.getTrainTimeByUnitType (item.unitTypeId) * 1000;
		}

		if (currentReinforcement != null) {
			remainTime += (long)(currentReinforcement.timer.remainTimeInSecond * 1000L);
		}
		return remainTime; 
	}
}


/// <summary>
/// Casualties: different from archer and siege
/// </summary>
public class Casualties {
	/// <summary>
	/// dic and array hold the same four objects, one per army type, so both views must be updated
	/// together.
	/// </summary>
	private Dictionary<int, ISFSObject> dic;
	private ISFSObject[] array;

	/// <summary>
	/// Initializes a new instance of the <see cref="Casualties"/> class.
	/// </summary>
	public Casualties () {
		array = new ISFSObject[4]; //same armyType
		array [0] = SFSObject.NewInstance ();
		array [1] = SFSObject.NewInstance ();
		array [2] = SFSObject.NewInstance ();
		array [3] = SFSObject.NewInstance ();

		dic = new Dictionary<int, ISFSObject> ();
		dic.Add ((int)ArmyType.Infantry, array [0]);
		dic.Add ((int)ArmyType.Supporter, array [1]);
		dic.Add ((int)ArmyType.Skirmisher, array [2]);
		dic.Add ((int)ArmyType.Cavalry, array [3]);
	}

	/// <summary>
	/// Gets the infantries.
	/// </summary>
	/// <value>The infantries.</value>
	public ISFSObject infantries {
		get {
			// A copy is made through JSON so callers cannot change the stored counts.
			return SFSObject.NewFromJsonData (dic [(int)ArmyType.Infantry].ToJson());
		}
	}

	/// <summary>
	/// Gets the suppoters.
	/// </summary>
	/// <value>The suppoters.</value>
	public ISFSObject suppoters {
		get {
			return SFSObject.NewFromJsonData (dic [(int)ArmyType.Supporter].ToJson ());
		}
	}

	/// <summary>
	/// Gets the skirmishers.
	/// </summary>
	/// <value>The skirmishers.</value>
	public ISFSObject skirmishers {
		get {
			return SFSObject.NewFromJsonData (dic [(int)ArmyType.Skirmisher].ToJson ());
		}
	}

	/// <summary>
	/// Gets the cavalries.
	/// </summary>
	/// <value>The cavalries.</value>
	public ISFSObject cavalries {
		get {
			return SFSObject.NewFromJsonData (dic [(int)ArmyType.Cavalry].ToJson ());
		}
	}

	/// <summary>
	/// Handles the get reinforce.
	/// </summary>
	/// <param name="data">Data.</param>
	public void handleGetReinforce (ISFSObject data) {
		// Each key replaces its whole army entry; a missing key is not merged with old counts.
		array [0] = data.GetSFSObject ("inf_ca");
		array [1] = data.GetSFSObject ("ski_ca");
		array [2] = data.GetSFSObject ("sup_ca");
		array [3] = data.GetSFSObject ("cav_ca");

		dic [(int)ArmyType.Infantry] = array [0];
		dic [(int)ArmyType.Skirmisher] = array [1];
		dic [(int)ArmyType.Supporter] = array [2];
		dic [(int)ArmyType.Cavalry] = array [3];
	}

	/// <summary>
	/// Adds the casualty.
	/// </summary>
	/// <param name="o">O.</param>
	/// <param name="unitTypeId">Unit type identifier.</param>
	/// <param name="number">Number.</param>
	private void addCasualty (ISFSObject o, int unitTypeId, int number) {
		// An absent key is treated as an existing count that number is added to.
		int numOfCasualty = o.GetInt (unitTypeId.ToString ());
		numOfCasualty += number;
		o.PutInt (unitTypeId.ToString (), numOfCasualty);
	}

	/// <summary>
	/// Gets the casualties by unit type.
	/// </summary>
	/// <returns>The casualties by unit type.</returns>
	/// <param name="unitType">Unit type.</param>
	public int getCasualtiesByUnitType (int unitType) {
		// The army key is unitType divided by 10 in integer arithmetic. Example: 23 maps to key 2.
		int key = unitType / 10;
		ISFSObject o = dic [key];
		return o.GetInt (unitType.ToString ());
	}

	/// <summary>
	/// Gets the casuaty by army type.
	/// </summary>
	/// <returns>The casuaty by army type.</returns>
	/// <param name="armyType">Army type.</param>
	public ISFSObject getCasuatlyByArmyType (ArmyType armyType) {
		return SFSObject.NewFromJsonData (dic [(int)armyType].ToJson ());
	}

	/// <summary>
	/// Updates the casualties.
	/// </summary>
	/// <param name="myCasualties">My casualties.</param>
	public void updateCasualties (ISFSObject myCasualties) {
		// Every local change is followed by a send of the full casualty set, not just the delta.
		updateClientCasualties (myCasualties);
		sendUpdateCasualtiesToServer ();
	}

	/// <summary>
	/// Updates the client casualties.
	/// </summary>
	/// <param name="myCasualties">My casualties.</param>
	private void updateClientCasualties (ISFSObject myCasualties) {
		string[] keys = myCasualties.GetKeys ();
		string key;
		int unitType = 0;
		int unitTypeId = 0;
		int number = 0;
		ArmyType armyType;
		for (int i = 0; i < keys.Length; i ++) {
			key = keys [i];
			number = myCasualties.GetInt (key);
			unitTypeId = int.Parse (key);
			// Ids above 100 already carry the army type. Smaller ids are scaled by 100 so
			// UnitManager.getArmyType can read them the same way.
			if (unitTypeId > 100) { // remove armyType from unitTypeId
				armyType = (ArmyType)UnitManager.getArmyType (unitTypeId);
				unitType = UnitManager.getType (unitTypeId);
			} else {
				unitType = unitTypeId;
				armyType = (ArmyType)UnitManager.getArmyType (unitTypeId * 100);
			}
			updateCasualtiesByArmyType (armyType, unitType, number);

			if(HomeSceneController.instance != null){
				HomeSceneController.instance.serverReinforceUnit(unitType);
			}
		}
	}

	/// <summary>
	/// Updates the casualties by unit type.
	/// </summary>
	/// <param name="unitTypeId">Unit type identifier.</param>
	/// <param name="number">Number.</param>
	private void updateCasualtiesByArmyType (ArmyType armyType, int unitType, int number) {
		addCasualty (dic [(int)armyType], unitType, number);
	}

	/// <summary>
	/// Sends the update casualties to server.
	/// </summary>
	private void sendUpdateCasualtiesToServer () {
		SmartFoxConnection.send ("casualties", toSFSObject ());
	}

	/// <summary>
	/// Converts the casualty S fs object.
	/// </summary>
	/// <returns>The S fs object.</returns>
	public ISFSObject toSFSObject () {
		ISFSObject o = SFSObject.NewInstance ();
		o.PutSFSObject ("inf_ca", infantries);
		o.PutSFSObject ("sup_ca", suppoters);
		o.PutSFSObject ("ski_ca", skirmishers);
		o.PutSFSObject ("cav_ca", cavalries);
		return o;
	}
}

/// <summary>
/// A queue item in reinforcement queue.
/// </summary>
public class ReinforcementObject
{
	private long serverFinishTime;
	private long clientFinishTime;
    private bool _isCurrent;
    private RisingTimer _timer;
    private bool _isFinish;

    /// <summary>
    /// Times are epoch milliseconds as produced by the server and GameUtils.getCurrentTimeJava.
    /// </summary>
    public ReinforcementObject (int unitTypeId, long serverFinishTime, long clientStartTime, long clientFinishTime, bool isNotSendToServer = false) {
		this.unitTypeId = unitTypeId;
		this.serverFinishTime = serverFinishTime;
		this.clientStartTime = clientStartTime;
		this.clientFinishTime = clientFinishTime;
		this.isNotSendToServer = isNotSendToServer;
	}

	public int unitTypeId {
        get;
        private set;
	}

	public long clientStartTime {
		get;
		private set;
	}

	public bool  isCurrent {
		get {
			return _isCurrent;
		}
	}

    public RisingTimer timer {
		get {
			return _timer;
		}
	}

	public bool isFinish {
		get {
			return _isFinish;
		}
	}

	public bool isNotSendToServer {
		get;
		private set;
	}

	public static ReinforcementObject NewInstance (int unitTypeId, bool isNotSendToServer) {
		// Zero times mark an item whose schedule must come from the server.
		return new ReinforcementObject (unitTypeId, 0, 0, 0, isNotSendToServer);
	}

	public void changeToCurrent () {
        _isCurrent = true;
            
        //start timer training
        _timer = new RisingTimer (clientStartTime, clientFinishTime, () => {
			_isFinish = true;
		});

		// If the callback already fired while the timer was built, the timer is dropped. isFinish
		// stays true, so the owner finishes the item on its next update.
		if (_isFinish) { // someone refresh when remain time = 1 && finish reinforce
			_timer = null;
		}
	}

	public void updateMe () {
		if (_timer != null) {
			_timer.updateMe ();
		}
	}

	public override string ToString () {
		return string.Format ("[ReinforcementObject: unitTypeId={0}, serverFinishTime={1}, clientStartTime={2}, clientFinishTime={3}]",
			unitTypeId, serverFinishTime, clientStartTime, clientFinishTime);
	}

	/// <summary>
	/// Converts to S fs object.
	/// </summary>
	/// <returns>The S fs object.</returns>
	public ISFSObject toSFSObject () {
		ISFSObject retObj = SFSObject.NewInstance ();

		retObj.PutInt ("uti", unitTypeId);
		retObj.PutLong ("uftl", serverFinishTime);

		// Train time is read from UnitManager at send time, not stored on the item.
		int trainTime = UnitManager.instance.getTrainTimeByUnitType (unitTypeId);
		retObj.PutInt ("train_time", trainTime);
		return retObj;
	}
}

/// <summary>
/// Archer queue list.
/// </summary>
public class ReinforcementQueueList
{
	private Dictionary<int, BaseReinforcement> dic;
	private BaseReinforcement[] array;

	/// <summary>
	/// Initializes a new instance of the <see cref="ReinforcementQueueList"/> class.
	/// </summary>
	public ReinforcementQueueList () {
		array = new BaseReinforcement[4]; //same armyType
		array [0] = new BaseReinforcement (ArmyType.Infantry);
		array [1] = new BaseReinforcement (ArmyType.Supporter);
		array [2] = new BaseReinforcement (ArmyType.Skirmisher);
		array [3] = new BaseReinforcement (ArmyType.Cavalry);

		dic = new Dictionary<int, BaseReinforcement> ();
		dic.Add ((int)ArmyType.Infantry, array [0]);
		dic.Add ((int)ArmyType.Supporter, array [1]);
		dic.Add ((int)ArmyType.Skirmisher, array [2]);
		dic.Add ((int)ArmyType.Cavalry, array [3]);
	}

	/// <summary>
	/// Gets the infantry.
	/// </summary>
	/// <value>The infantry.</value>
	public BaseReinforcement infantry {
		get {
			return dic [(int)ArmyType.Infantry];
		}
	}

	/// <summary>
	/// Gets the supporter.
	/// </summary>
	/// <value>The supporter.</value>
	public BaseReinforcement supporter {
		get {
			return dic [(int)ArmyType.Supporter];
		}
	}

	/// <summary>
	/// Gets the skirmisher.
	/// </summary>
	/// <value>The skirmisher.</value>
	public BaseReinforcement skirmisher {
		get {
			return dic [(int)ArmyType.Skirmisher];
		}
	}

	/// <summary>
	/// Gets the cavalry.
	/// </summary>
	/// <value>The cavalry.</value>
	public BaseReinforcement cavalry {
		get {
			return dic [(int)ArmyType.Cavalry];
		}
	}

    /// <summary>
    /// Gets the base reinforcement.
    /// </summary>
    /// <returns>The base reinforcement.</returns>
    /// <param name="t">T.</param>
    public BaseReinforcement getReinforcementQueue (ArmyType t) {
		return dic [(int)t];
	}

	/// <summary>
	/// Handles the get reinforce.
	/// </summary>
	/// <param name="data">Data.</param>
	public void handleGetReinforce (ISFSObject data) {
		long serverTime = data.GetLong ("current");

		string[] infQueue = data.GetUtfStringArray ("inf");
		string[] supQueue = data.GetUtfStringArray ("sup");
		string[] skiQueue = data.GetUtfStringArray ("ski");
		string[] cavQueue = data.GetUtfStringArray ("cav");
		infantry.addServerData (serverTime, createQueueObject (infQueue));
		supporter.addServerData (serverTime, createQueueObject (supQueue));
		skirmisher.addServerData (serverTime, createQueueObject (skiQueue));
		cavalry.addServerData (serverTime, createQueueObject (cavQueue));
	}

	/// <summary>
	/// Handles the update queue.
	/// </summary>
	/// <param name="data">Data.</param>
	public void handleUpdateQueue (ISFSObject data) {
		long serverTime = data.GetLong ("current");

		// Only the first army key present is applied; one reply updates one branch.
		if (data.ContainsKey ("inf")) {
			string[] infQueue = data.GetUtfStringArray ("inf");
			infantry.updateQueue (serverTime, createQueueObject (infQueue));
		} else if (data.ContainsKey ("sup")) {
			string[] supQueue = data.GetUtfStringArray ("sup");
			supporter.updateQueue (serverTime, createQueueObject (supQueue));
		} else if (data.ContainsKey ("ski")) {
			string[] skiQueue = data.GetUtfStringArray ("ski");
			skirmisher.updateQueue (serverTime, createQueueObject (skiQueue));
		} else if (data.ContainsKey ("cav")) {
			string[] cavQueue = data.GetUtfStringArray ("cav");
			cavalry.updateQueue (serverTime, createQueueObject (cavQueue));
		}
	}

	/// <summary>
	/// Creates the queue object.
	/// </summary>
	/// <returns>The queue object.</returns>
	/// <param name="json">JSON.</param>
	private List<ISFSObject> createQueueObject (string[] json) {
		List<ISFSObject> list = new List<ISFSObject> ();
		ISFSObject item = null;
		for (int i = 0; i < json.Length; i ++) {
			item = SFSObject.NewFromJsonData (json [i]);
			list.Add (item);
		}
		return list;
	}

	/// <summary>
	/// Updates me.
	/// </summary>
	public void updateMe () {
		// Runs every branch's timer once per call, in the fixed order of array.
		for (int i = 0; i < array.Length; i ++) {
			array [i].updateMe ();
		}
	}

	/// <summary>
	/// Counts the unit in queue.
	/// </summary>
	/// <returns>The unit in queue.</returns>
	/// <param name="unitType">Unit type.</param>
	public int countUnitInQueue (int unitType) {
		// The army type is derived from the unit type to pick the branch whose queue is counted.
		ArmyType type = UnitManager.getArmyTypeByUnitType (unitType);
		BaseReinforcement queue = getReinforcementQueue (type);
		return queue.countUnitInQueue (unitType);
	}

	public void onConnectionLost () {
		for (int i = 0; i < array.Length; i ++) {
			array [i].onConnectionLost ();
		}
	}

	/// <summary>
	/// Updates the queue to server.
	/// </summary>
	public void updateAllQueueToServer () {
		for (int i = 0; i < array.Length; i ++) {
			array [i].checkSendToServer ();
		}
	}
}

/// <summary>
/// Owns the four reinforcement queues and the casualties for the whole session: runs the queue
/// timers every frame and takes the server's reinforcement replies.
/// </summary>
public class ReinforcementController : MonoBehaviour {
	private static ReinforcementController _instance;

	public static ReinforcementController instance {
		get {
			if (_instance == null) {
				GameObject go = new GameObject ("ReinforcementController");
				DontDestroyOnLoad (go);
				_instance = go.AddComponent<ReinforcementController> ();
			}
			return _instance;
		}
	}

	public ReinforcementQueueList reinforceList = new ReinforcementQueueList ();
	public Casualties casualties = new Casualties ();

	void Update () {
		reinforceList.updateMe ();
	}

	/// <summary>
	/// "update_reinforcement" answers with one army's queue. A reply carrying all four queues or
	/// all four casualty sets replaces them.
	/// </summary>
	public void onExtensionResponse (string cmd, ISFSObject o) {
		if ("update_reinforcement".Equals (cmd)) {
			reinforceList.handleUpdateQueue (o);
		} else if (o.ContainsKey ("current") && o.ContainsKey ("inf") && o.ContainsKey ("sup") && o.ContainsKey ("ski") && o.ContainsKey ("cav")) {
			reinforceList.handleGetReinforce (o);
		}
		if (o.ContainsKey ("inf_ca") && o.ContainsKey ("sup_ca") && o.ContainsKey ("ski_ca") && o.ContainsKey ("cav_ca")) {
			casualties.handleGetReinforce (o);
		}
	}
}
