/*
 * Extends a replay entry with world map fields and a defense reward parsed from JSON. The
 * constructor always sets a reward object, and claiming replaces it with an empty one, so
 * rewardDiamond drops to 0.
 */
using Sfs2X.Entities.Data;
using UnityEngine;

public class WorldMapReplayData : ReplayData {
    public WorldMapReplayData(ISFSObject o) :
    base(o) {
        playerTag = o.GetUtfString("u");
        function = o.GetInt("f");
        battleVersion = o.GetInt("v");
        bucket = o.GetInt("b");
        revenge = o.GetInt("revenge");
        // A missing or empty "reward" string yields an empty object instead of being parsed.
        if (o.ContainsKey("reward")) {
            string rewardJson = o.GetUtfString("reward");
            if (string.IsNullOrEmpty(rewardJson)) {
                defenseReward = SFSObject.NewInstance();
            } else {
                defenseReward = SFSObject.NewFromJsonData(rewardJson);
            }
        }else{
            defenseReward = SFSObject.NewInstance();
        }
    }

    public string playerTag { get; private set; }

    public int function { get; private set; }

    public int battleVersion { get; private set; }

    public int bucket { get; private set; }

    public int revenge { get; set; }

    public ISFSObject defenseReward { get; private set; }

    public void updateStateRevenge() {
        // Only changes 0 to 1; any other revenge value is kept.
        if (revenge == 0) {
            revenge = 1;
        }
    }

    public void claimDefenseReward() {
        defenseReward = SFSObject.NewInstance();
    }

    public int rewardDiamond {
        get {
            if (defenseReward == null) {
                return 0;
            }
            // Reads the "d" key that ReplayDefenseRewardJob writes the reward amount under.
            if (defenseReward.ContainsKey("d")) {
                return defenseReward.GetInt("d");
            }
            return 0;
        }
    }
}
