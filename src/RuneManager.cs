/*
 * Keeps the client's rune inventory in RuntimeCenterData.myruneData in step with server extension
 * responses through a lazily created singleton. requestRuneGet sends "runeGet"; its reply reaches
 * onExtensionResponse, which routes each command to a handler. The handlers replace or edit
 * myruneData and QueueManager.myQueue, then tell HomeSceneController when one exists. A "runeGet"
 * reply also pushes the new data to every registered OnRuneGetCallback. The static helpers filter
 * that inventory by class, by the "uti" field and by the unit_type or building_type lists in
 * RUNE_LIST, and build sprite names, stat scales and elite totals.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Sfs2X.Entities.Data;
using UnityEngine;

public class RuneManager
{
    /// <summary>
    /// Set on the first read of instance, where init runs before the object is returned, so the
    /// callback list exists before any add or notify.
    /// </summary>
    private static RuneManager _instance;

    /// <summary>
    /// Holds OnRuneGetCallback listeners; the Contains check in addOnRuneGetCallback keeps each one
    /// registered once.
    /// </summary>
    private ArrayList OnRuneGetCallbackList;

    public static RuneManager instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new RuneManager();
                _instance.init();
            }
            return _instance;
        }
    }

    private void init()
    {
        OnRuneGetCallbackList = new ArrayList();
    }

    /// <summary>
    /// With notifyNow left true, a new listener gets the current myruneData at once; registering a
    /// listener that is already in the list does nothing and sends no notification.
    /// </summary>
    public void addOnRuneGetCallback(OnRuneGetCallback callback, bool notifyNow = true)
    {
        if (!OnRuneGetCallbackList.Contains(callback))
        {
            OnRuneGetCallbackList.Add(callback);
            if (notifyNow)
                callback.OnRuneGetCallback(RuntimeCenterData.myruneData);
        }
    }

    public void removeOnRuneGetCallBack(OnRuneGetCallback callback)
    {
        OnRuneGetCallbackList.Remove(callback);
    }

    /// <summary>
    /// Each listener gets the same myruneData object that HandleRuneGet just stored.
    /// </summary>
    private void notifyOnRuneGetCallBackList()
    {
        for (int i = 0; i < OnRuneGetCallbackList.Count; i++)
            ((OnRuneGetCallback)OnRuneGetCallbackList[i]).OnRuneGetCallback(RuntimeCenterData.myruneData);
    }
    #region onExtensionResponse

    public void requestRuneGet()
    {
        SmartFoxConnection.send("runeGet", SFSObject.NewInstance());
    }

    /// <summary>
    /// Commands not listed here are ignored; "runeReclaimExist" is handled by HandleRuneReclaim.
    /// </summary>
    public void onExtensionResponse(string cmd, ISFSObject o)
    {
        if ("runeGet".Equals(cmd))
            HandleRuneGet(o);
        else if ("runeBoost".Equals(cmd))
            HandleRuneBoost(o);
        else if ("runeDeploy".Equals(cmd))
            HandleRuneDeploy(o);
        else if ("runeCancel".Equals(cmd))
            HandleRuneCancel(o);
        else if ("runeCreate".Equals(cmd))
            HandleRuneCreate(o);
        else if ("runeReclaimExist".Equals(cmd))
            HandleRuneReclaim(o);
        else if ("unit_add_rune".Equals(cmd))
            handleUnitChangeRune(o);
        else if ("runeReuse".Equals(cmd))
            HandleRuneReuse(o);
    }


    /// <summary>
    /// Acts only when the uuid is already in the inventory. The response object itself becomes the
    /// stored rune after client_finish is added, converting the server expiry to the client clock:
    /// server current 1000, expiry 6000 and client time 200000 give 205000.
    /// </summary>
    private void HandleRuneReuse(ISFSObject o)
    {
        string _uuid = o.GetUtfString(GameDefine.Rune.R_UUID_STRING);
        ISFSObject _runeInfo = RuntimeCenterData.myruneData.GetSFSObject(_uuid);
        if (_runeInfo != null)
        {
            long _current = o.GetLong("current");
            long _finishTime = o.GetLong(GameDefine.Rune.R_EXPIRE_TIME_LONG);
            o.PutLong("client_finish", GameUtils.getCurrentTimeJava() + (_finishTime - _current));

            int _type = o.GetInt(GameDefine.Rune.R_CLASS_INT);
            RuntimeCenterData.myruneData.RemoveElement(_uuid);
            RuntimeCenterData.myruneData.PutSFSObject(_uuid, o);
            if (HomeSceneController.instance != null)
            {
                HomeSceneController.instance.serverReuseRune(_uuid, _type, o);
            }
        }
    }

    /// <summary>
    /// "current" comes from the outer response while the expiry sits in the nested "rune" object;
    /// the rune is stored under its uuid and replaces any entry with that key.
    /// </summary>
    private void addNewRune(ISFSObject o)
    {
        ISFSObject _rune = o.GetSFSObject("rune");
        long _current = o.GetLong("current");
        long _finishTime = _rune.GetLong(GameDefine.Rune.R_EXPIRE_TIME_LONG);
        _rune.PutLong("client_finish", GameUtils.getCurrentTimeJava() + (_finishTime - _current));
        string _uuid = _rune.GetUtfString(GameDefine.Rune.R_UUID_STRING);
        RuntimeCenterData.myruneData.PutSFSObject(_uuid, _rune);
    }

    private void handleUnitChangeRune(ISFSObject o)
    {
        // The whole inventory is replaced by the response object, and no client_finish values are
        // computed here, unlike in HandleRuneGet.
        RuntimeCenterData.myruneData = o.GetSFSObject(GameDefine.Rune.R_SFS_OBJECT);

        int _classRune = o.GetInt(GameDefine.Rune.R_CLASS_INT);
        if (HomeSceneController.instance != null)
        {
            HomeSceneController.instance.serverUnitChangeRune(_classRune);
        }
    }

    private void HandleRuneCreate(ISFSObject o)
    {
        QueueManager.myQueue = o.GetSFSObject("queues");
        // QueueManager.runeClass 1 maps to 102; any other value maps to 101.
        int _class = QueueManager.runeClass == 1 ? 102 : 101;
        if (HomeSceneController.instance != null)
        {
            HomeSceneController.instance.serverSummonRune(_class);
        }
    }

    private void HandleRuneReclaim(ISFSObject o)
    {
        string uuid = o.GetUtfString(GameDefine.Rune.R_UUID_STRING);
        ISFSObject runeInfo = RuntimeCenterData.myruneData.GetSFSObject(uuid);
        if (runeInfo != null)
        {
            // The class is read before the entry is removed because the controller call needs it;
            // an unknown uuid only logs.
            int currentClass = runeInfo.GetInt(GameDefine.Rune.R_CLASS_INT);
            RuntimeCenterData.myruneData.RemoveElement(uuid);

            if (HomeSceneController.instance != null)
            {
                HomeSceneController.instance.serverRemoveRune(uuid, currentClass);
            }
        }
        else
        {
            Debug.LogError("Error");
        }
    }

    private void HandleRuneCancel(ISFSObject o)
    {
        int _class = QueueManager.runeClass == 1 ? 102 : 101;
        QueueManager.myQueue = o.GetSFSObject("queues");
        if (HomeSceneController.instance != null)
        {
            HomeSceneController.instance.serverCancelRune(_class);
        }
    }

    private void HandleRuneDeploy(ISFSObject o)
    {
        // On an error the inventory and queue stay unchanged, and only error_code 1 forwards the
        // "bi" value to the controller.
        if (o.ContainsKey("error_code"))
        {
            Debug.LogError("Error");
            int _type = o.GetInt("error_code");
            if (_type == 1)
            {
                int _bi = o.GetInt("bi");
                if (HomeSceneController.instance != null)
                {
                    HomeSceneController.instance.serverErrorFinishSummonRuneByCheatTime(_bi);
                }
            }
        }
        else
        {
            // Class, type and gem are read from QueueManager before myQueue is replaced by the
            // response's "queues".
            int _class = QueueManager.runeClass == 1 ? 102 : 101;
            int _type = QueueManager.runeType;
            int _gem = QueueManager.gemType;
            QueueManager.myQueue = o.GetSFSObject("queues");
            addNewRune(o);
            if (HomeSceneController.instance != null)
            {
                HomeSceneController.instance.serverDeployRune(_class, _gem, _type);
            }
        }
    }

    /// <summary>
    /// Collects the uuids of runes whose "uti" equals type and whose class matches, then passes
    /// type * 100 as the id, which getUsingRunesByList turns back into a type through
    /// UnitManager.getType. The result holds the runes that getAvailRunes4Unit accepts for that
    /// type and whose uuid is in the collected list.
    /// </summary>
    public static ISFSArray getUsingRunesByUnit(int type, RuneClass runeClass)
    {
        ISFSArray runes = getRunesByUnit(type, runeClass);
        List<string> AllRuneId = new List<string>();
        for (int j = runes.Count - 1; j >= 0; j--)
        {
            ISFSObject rune = runes.GetSFSObject(j);
            AllRuneId.Add(rune.GetUtfString(GameDefine.Rune.R_UUID_STRING));
        }

        return getUsingRunesByList(type * 100, runeClass, AllRuneId);
    }

    private void HandleRuneBoost(ISFSObject o)
    {
        // Same order as the deploy success path: queue values first, then the new queue, then the
        // new rune from addNewRune.
        int classRune = QueueManager.runeClass;
        int _class = classRune == 1 ? 102 : 101;
        int _type = QueueManager.runeType;
        int _gem = QueueManager.gemType;

        QueueManager.myQueue = o.GetSFSObject("queues");
        addNewRune(o);
        if (HomeSceneController.instance != null)
        {
            HomeSceneController.instance.serverBoostRune(_class, _gem, _type);
        }
    }

    private void HandleRuneGet(ISFSObject o)
    {
        // Each rune's server expiry is moved onto the client clock. Server current 50000, expiry
        // 80000 and client time 1000000 give client_finish 1030000; an expiry at or before current
        // gives -1. The listeners are notified only after the new inventory is stored.
        ISFSObject _rune = o.GetSFSObject(GameDefine.Rune.R_SFS_OBJECT);
        long _currentTime = o.GetLong("current");
        long _currentTimeClient = GameUtils.getCurrentTimeJava();
        foreach (string key in _rune.GetKeys())
        {
            ISFSObject _runeInfo = _rune.GetSFSObject(key);
            long _finishTime = _runeInfo.GetLong(GameDefine.Rune.R_EXPIRE_TIME_LONG);
            if (_finishTime <= _currentTime)
            {
                _runeInfo.PutLong("client_finish", -1);
                continue;
            }
            long _finish_client = _currentTimeClient + (_finishTime - _currentTime);
            _runeInfo.PutLong("client_finish", _finish_client);
        }
        RuntimeCenterData.myruneData = _rune;
        notifyOnRuneGetCallBackList();
    }

    #endregion

    /// <summary>
    /// Builds the sprite name as getRunePath does, so gem 103 gives "Lv3". The rune type needs an
    /// entry in RUNE_LIST, since _infoRune is used without a null check. The GameObject is named by
    /// the rune's uuid, and a rune without a use count gets number 10.
    /// </summary>
    public static GameObject instantiate(ISFSObject runeO, Transform parent = null)
    {
        int _type = runeO.GetInt(GameDefine.Rune.R_TYPE_INT);
        int _gem = runeO.GetInt(GameDefine.Rune.R_GEM_INT);

        ISFSObject _infoRune = RuntimeCenterData.RUNE_LIST.GetSFSObject(_type.ToString());
        string _shape = _infoRune.GetUtfString("shape");
        string _color = _infoRune.GetUtfString("color");

        string spriteName = _shape + "-" + _color + "-Lv" + _gem % 100;
        GameObject gemItem = ResourceManager.createGameObject("Prefabs/Dialogs/TroopDialog/TroopInfoItem/RuneItem");
        new SetParentJob(gemItem.transform, parent).exe();
        gemItem.GetComponent<UnityEngine.UI.Image>().sprite = AtlasController.instance.runeAtlas.getSpriteByName(spriteName);
        gemItem.name = runeO.GetUtfString(GameDefine.Rune.R_UUID_STRING);
        if (!runeO.ContainsKey(GameDefine.Rune.R_USE_COUNT_INT))
        {
            gemItem.GetComponent<TouchHandleRune>().number = 10;
        }
        else
        {
            gemItem.GetComponent<TouchHandleRune>().number = runeO.GetInt(GameDefine.Rune.R_USE_COUNT_INT);
        }
        return gemItem;
    }

    public static bool hasAtkRuneUpgrading()
    {
        // Depends only on QueueManager.runeClass: true when it is 1.
        if (QueueManager.runeClass == 1)
        {
            return true;
        }
        return false;
    }

    public static bool hasDefRuneUpgrading()
    {
        // True only when QueueManager.runeClass is 2.
        if (QueueManager.runeClass == 2)
        {
            return true;
        }
        return false;
    }

    public static bool hasRuneCreated()
    {
        // A finish time equal to the current time counts as done, and runeClass must be positive.
        if (QueueManager.runeFinishTime <= GameUtils.getCurrentTimeJava() && QueueManager.runeClass > 0)
        {
            return true;
        }
        return false;
    }

    public static int getAvailRunes(RuneClass runeClass)
    {
        // Counts runes of the given class whose "uti" is zero or less; runes with a positive "uti"
        // are skipped.
        int noAvailRune = 0;
        ISFSObject runes = RuntimeCenterData.myruneData;
        string[] inventory = runes.GetKeys();
        foreach (string key in inventory)
        {
            ISFSObject rune = runes.GetSFSObject(key);
            if (rune.GetInt(GameDefine.Rune.R_CLASS_INT) != (int)runeClass)
            {
                continue;
            }
            if (rune.GetInt("uti") > 0)
            {
                continue;
            }
            noAvailRune++;
        }

        return noAvailRune;
    }

    /// <summary>
    /// A rune type's RUNE_LIST entry decides the match. If it has unit_type, the rune is kept when
    /// the list holds unitType and the class matches, whatever its "uti". Otherwise, with
    /// building_type, it also needs "uti" to differ from unitType. Types with neither key are
    /// skipped, and a type with both is decided by unit_type alone.
    /// </summary>
    public static ISFSArray getAvailRunes4Unit(int unitType, RuneClass runeClass)
    {
        ISFSArray noAvailRune = SFSArray.NewInstance();
        ISFSObject runes = RuntimeCenterData.myruneData;
        string[] inventory = runes.GetKeys();
        foreach (string key in inventory)
        {
            ISFSObject rune = runes.GetSFSObject(key);
            var currentType = rune.GetInt(GameDefine.Rune.R_TYPE_INT);

            ISFSObject runeInfo = RuntimeCenterData.RUNE_LIST.GetSFSObject(currentType.ToString());

            if (runeInfo.ContainsKey("unit_type"))
            {
                int[] _array_str = runeInfo.GetIntArray("unit_type");
                List<int> lstUnitType = new List<int>(_array_str);
                if (lstUnitType.Contains(unitType))
                {
                    if (rune.GetInt(GameDefine.Rune.R_CLASS_INT) != (int)runeClass)
                    {
                        continue;
                    }
                    noAvailRune.AddSFSObject(rune);
                    continue;
                }

                continue;
            }

            if (runeInfo.ContainsKey("building_type"))
            {
                int[] _array_str = runeInfo.GetIntArray("building_type");
                List<int> lstBuildingType = new List<int>(_array_str);
                if (lstBuildingType.Contains(unitType))
                {
                    if (rune.GetInt(GameDefine.Rune.R_CLASS_INT) != (int)runeClass)
                    {
                        continue;
                    }
                    if (rune.GetInt("uti") == unitType)
                    {
                        continue;
                    }
                    noAvailRune.AddSFSObject(rune);
                    continue;
                }

                continue;
            }

        }

        return noAvailRune;
    }

    public static ISFSArray getRunesByUnit(int unitType, RuneClass runeClass)
    {
        // Unlike getAvailRunes4Unit, this needs an exact "uti" match and ignores the RUNE_LIST
        // type lists.
        ISFSArray noAvailRune = SFSArray.NewInstance();
        ISFSObject runes = RuntimeCenterData.myruneData;
        string[] inventory = runes.GetKeys();
        foreach (string key in inventory)
        {
            ISFSObject rune = runes.GetSFSObject(key);
            if (rune.GetInt("uti") != unitType)
            {
                continue;
            }
            if (rune.GetInt(GameDefine.Rune.R_CLASS_INT) != (int)runeClass)
            {
                continue;
            }
            noAvailRune.AddSFSObject(rune);
        }

        return noAvailRune;
    }

    public static ISFSObject get(string runeID)
    {
        // Scans every entry and compares the stored uuid field instead of looking up the key;
        // returns the first match, or null when none matches.
        ISFSObject runes = RuntimeCenterData.myruneData;
        string[] inventory = runes.GetKeys();
        foreach (string key in inventory)
        {
            ISFSObject rune = runes.GetSFSObject(key);
            if (!rune.GetUtfString(GameDefine.Rune.R_UUID_STRING).Equals(runeID))
            {
                continue;
            }
            return rune;
        }

        return null;
    }

    public static ISFSArray getUsingRunesByList(int id, RuneClass runeClass, List<string> listRuneId)
    {
        int type = UnitManager.getType(id);
        ISFSArray noAvailRune = getAvailRunes4Unit(type, runeClass);
        // Walks backwards so RemoveElementAt does not shift indices that are still to be visited;
        // runes whose uuid is not in listRuneId are dropped.
        for (int j = noAvailRune.Count - 1; j >= 0; j--)
        {
            ISFSObject rune = noAvailRune.GetSFSObject(j);
            string _uuid = rune.GetUtfString(GameDefine.Rune.R_UUID_STRING);
            if (!listRuneId.Contains(_uuid))
            {
                noAvailRune.RemoveElementAt(j);
                continue;
            }
        }

        return noAvailRune;
    }

    public static ISFSArray getAvailableRunesByList(int id, RuneClass runeClass, List<string> listRuneId)
    {
        int type = UnitManager.getType(id);
        ISFSArray avaiRune = getAvailRunes4Unit(type, runeClass);
        // Backwards for the same reason; runes in listRuneId and runes with a positive "uti" are
        // dropped, leaving unlisted, unassigned runes.
        for (int j = avaiRune.Count - 1; j >= 0; j--)
        {
            ISFSObject rune = avaiRune.GetSFSObject(j);
            string _uuid = rune.GetUtfString(GameDefine.Rune.R_UUID_STRING);
            if (listRuneId.Contains(_uuid))
            {
                avaiRune.RemoveElementAt(j);
                continue;
            }
            if (rune.GetInt("uti") > 0)
            {
                avaiRune.RemoveElementAt(j);
                continue;
            }
        }
        return avaiRune;
    }

    public static int getNextGem(int gemType)
    {
        return gemType + 1;
    }

    public static bool existNextGem(string uuid)
    {
        // Looks up by key, then checks that the stored uuid field matches. Gem 5 returns true only
        // if GemType defines the value 6.
        ISFSObject rune = RuntimeCenterData.myruneData.GetSFSObject(uuid);
        if (rune == null)
        {
            return false;
        }
        if (rune.GetUtfString(GameDefine.Rune.R_UUID_STRING).Equals(uuid))
        {
            int nextGem = rune.GetInt(GameDefine.Rune.R_GEM_INT) + 1;
            return System.Enum.IsDefined(typeof(GemType), nextGem);
        }

        return false;
    }

    public static string getGemPath(int gemType)
    {
        // Needs an entry in RuntimeCenterData.GEM for gemType, as the result of GetSFSObject is
        // used without a null check; shape "A" and color "B" give "Diamond-A-B".
        ISFSObject gem = RuntimeCenterData.GEM.GetSFSObject(gemType.ToString());
        string shape = gem.GetUtfString("shape");
        string color = gem.GetUtfString("color");
        var spriteName = "Diamond-" + shape + "-" + color;

        return spriteName;
    }

    public static string getRunePath(int runeType, int gemType)
    {
        // An unknown rune type gives an empty name. gemType % 100 keeps the last two digits, so
        // 204 becomes "Lv4".
        ISFSObject infoRune = RuntimeCenterData.RUNE_LIST.GetSFSObject(runeType.ToString());
        if (infoRune == null)
        {
            return string.Empty;
        }
        string shape = infoRune.GetUtfString("shape");
        string color = infoRune.GetUtfString("color");

        string spriteName = shape + "-" + color + "-Lv" + gemType % 100;

        return spriteName;
    }

    public static ISFSObject getPercentStatsFromRunes(ISFSObject rune)
    {
        ISFSObject statusPercent = SFSObject.NewInstance();
        // Five stats are scaled as percent × value / 100, so percent 10 and hp_percent 50 give
        // 5.0; armor and magical barrier are scaled as percent × value.
        float percentRune = rune.GetFloat(GameDefine.Rune.R_PERCENT_FLOAT);
        int runeType = rune.GetInt(GameDefine.Rune.R_TYPE_INT);
        ISFSObject info = RuntimeCenterData.RUNE_LIST.GetSFSObject(runeType.ToString());
        float armor = percentRune * info.GetInt("armor_percent");
        float melee = percentRune * info.GetInt("melee_atk_percent") / 100.0f;
        float ranged = percentRune * info.GetInt("ranged_atk_percent") / 100.0f;
        float magicDmgRes = percentRune * info.GetInt("magic_damage_resistance_percent") / 100.0f;
        float hp = percentRune * info.GetInt("hp_percent") / 100.0f;
        float magicBarrier = percentRune * info.GetInt("magical_damage_barrier_percent");
        float dmgBlock = percentRune * info.GetInt("damage_block_percent") / 100.0f;
        statusPercent.PutFloat("armor_percent", armor);
        statusPercent.PutFloat("melee_atk_percent", melee);
        statusPercent.PutFloat("ranged_atk_percent", ranged);
        statusPercent.PutFloat("magic_damage_resistance_percent", magicDmgRes);
        statusPercent.PutFloat("hp_percent", hp);
        statusPercent.PutFloat("magical_damage_barrier_percent", magicBarrier);
        statusPercent.PutFloat("damage_block_percent", dmgBlock);
        return statusPercent;
    }

    public static bool checkSummonableRune()
    {
        // Returns true on the first gem count of 7 or more; an empty gem object gives false.
        ISFSObject gems = UserController.getUserGems(SmartFoxConnection.getMe());
        foreach (string key in gems.GetKeys())
        {
            if (gems.GetInt(key) >= 7)
            {
                return true;
            }
        }

        return false;
    }


    public static List<int> prepareUnitTypes(List<UnitV2> units)
    {
        // Only consecutive repeats collapse, so types [3,3,5,3] give [3,5,3]. Because _lastType
        // starts at 0, a leading type 0 is never added.
        List<int> types = new List<int>();
        int _lastType = 0;
        for (int i = 0; i < units.Count; i++)
        {
            if (_lastType != units[i].unitTypeId)
            {
                _lastType = units[i].unitTypeId;
                types.Add(_lastType);
            }
        }
        return types;
    }

    /// <summary>
    /// Sums the truncated elite values per rune type across all runes; only positive values are
    /// stored or added. The result is null rather than empty when no type has a positive total.
    /// </summary>
    public static ISFSObject prepareRuneElite(ISFSObject runes)
    {
    string[] keys = runes.GetKeys();
    int _runeType;
    int _value;
    ISFSObject o = null;
    ISFSObject _rune = null;
    ISFSObject runeElite = SFSObject.NewInstance();
    for (int i = 0; i < keys.Length; i++)
        {
        _rune = runes.GetSFSObject(keys[i]);
    _runeType = _rune.GetInt(GameDefine.Rune.R_TYPE_INT);
            o = RuntimeCenterData.RUNE_LIST.GetSFSObject(_runeType.ToString());
            if (o != null && o.ContainsKey("elite"))
            {
    // The percent is multiplied by elite before truncation. Percent 2.7 with elite 5 gives 13.
    _value = (int)(_rune.GetFloat(GameDefine.Rune.R_PERCENT_FLOAT) * o.GetInt("elite"));
                if (_value > 0)
                {
                    // A second rune of the same type adds to the stored total instead of replacing
                    // it.
                    if (runeElite.ContainsKey(_runeType.ToString())) _value += runeElite.GetInt(_runeType.ToString());
                    runeElite.PutInt(_runeType.ToString(), _value);
                }

            }

        }
    return runeElite.GetKeys().Length > 0 ? runeElite : null;
    }
    /// <summary>
    /// Get key = unit type and value = sum of blessing
    /// </summary>
    public static ISFSObject prepareUnitTypeToBlessing(ISFSObject runeElite, List<int> unitTypes)
    {
        // For each unit type, adds up the elite totals of rune types whose RUNE_LIST unit_type
        // array holds that unit. runeElite {"12":13,"15":4} with both types listing unit 3 gives
        // "3":17. Each key in runeElite needs a RUNE_LIST entry with unit_type, and the result is
        // null when no unit gets a positive total.
        ISFSObject _result = SFSObject.NewInstance();
        string[] runes = runeElite.GetKeys();
        ISFSObject info = null;
        int total;
        for (int i = 0; i < unitTypes.Count; i++)
        {
            total = 0;
            for (int j = 0; j < runes.Length; j++)
            {
                info = RuntimeCenterData.RUNE_LIST.GetSFSObject(runes[j]);
                if (info.GetIntArray("unit_type").Contains(unitTypes[i]))

                {
                    // The stored value already includes "elite", so it is added as it is. A stored
                    // 10 adds 10.
                    total += runeElite.GetInt(runes[j]);
                }
            }
            // Units with a total of zero get no key.
            if (total > 0) _result.PutInt(unitTypes[i].ToString(), total);

        }

        return _result.GetKeys().Length > 0 ? _result : null;
    }

    /// <summary>
    /// Prepare runes can use
    /// </summary>
    /// <param name="runes">All runes isfsObject</param>
    public static ISFSObject prepareRuneCanUse(ISFSObject runes)
    {
        // Keeps every rune whose expiry is strictly later than SmartFoxConnection.serverTime,
        // under its original key; an expiry equal to serverTime is left out. An empty input gives
        // an empty object, not null.
        string[] keys = runes.GetKeys();
        string uuid;
        long _expireTime;
        ISFSObject _rune = null;
        ISFSObject runeChoosen = SFSObject.NewInstance();
        for (int i = 0; i < keys.Length; i++)
        {
            uuid = keys[i];
            _rune = runes.GetSFSObject(uuid);
            _expireTime = _rune.GetLong(GameDefine.Rune.R_EXPIRE_TIME_LONG);
            if (_expireTime > SmartFoxConnection.serverTime)//Rune not expired. We can use for Event
            {
                runeChoosen.PutSFSObject(uuid, _rune);
            }
        }
        return runeChoosen;
    }
}
