/*
 * A read-only view over a server object that records which units, heroes and defensive buildings
 * are in use. The three sub-objects are looked up by key on every access. The three int-to-int
 * maps are built from them on first access and then cached, so later changes to the underlying
 * object do not reach the maps.
 */
using Sfs2X.Entities.Data;
using System.Collections.Generic;

public class SFSUse
{
    public SFSUse(ISFSObject use) 
    {
        this.use = use;
    }

    public ISFSObject use { get; private set; }
    public ISFSObject unitUse
    {
        get { return use.GetSFSObject(Params.unitsUse); }
    }

    public ISFSObject heroUse
    {
        get { return use.GetSFSObject(Params.heroesUse); }
    }

    public ISFSObject defBuildingUse
    {
        get { return use.GetSFSObject(Params.defBuildingUse); }
    }

    private Dictionary<int, int> _unitUseMap;
    public Dictionary<int, int> unitUseMap
    {
        get
        {
            if (_unitUseMap == null)
            {
                _unitUseMap = SFSObjectUtis.toDic(unitUse); 
            }

            return _unitUseMap;
        }
    }

    private Dictionary<int, int> _heroUseMap;
    public Dictionary<int, int> heroUseMap
    {
        get
        {
            if (_heroUseMap == null)
            {
                _heroUseMap = SFSObjectUtis.toDic(heroUse);
            }

            return _heroUseMap;
        }
    }


    private Dictionary<int, int> _defBuildingUseMap;
    public Dictionary<int, int> defBuildingUseMap
    {
        get
        {
            if (_defBuildingUseMap == null)
            {
                _defBuildingUseMap = SFSObjectUtis.toDic(defBuildingUse);
            }

            return _defBuildingUseMap;
        }
    }

    public bool isNotUseBuilding(int buildingId)
    {
        int body = GameUtils.getBuildingType(buildingId);
        // A building counts as in use only when its type is present and maps to this exact id. If
        // the map holds id 7 for the type, id 7 returns false and any other id of that type
        // returns true; an absent type returns true.
        return !defBuildingUseMap.ContainsKey(body) || buildingId != defBuildingUseMap[body];
    }

    public class Params
    {
        /// <summary>
        /// This reuses the user wrapper's player-tag key, so both wrappers read the tag under the
        /// same field.
        /// </summary>
        public const string playerTag = SFSUser.Params.KEY_PLAYER_TAG_STRING;
        public const string unitsUse = "unitsuse";
        public const string heroesUse = "herosuse";
        public const string defBuildingUse = "defbuse";
    }
}
