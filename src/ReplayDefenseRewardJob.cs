/*
 * Turns a defender's casualty report into a flat unit-type-to-count object and, on a win, a reward
 * chosen by how much unit size was destroyed. The constructor does all the work in order: merge
 * the four casualty groups, total their size, then look up the player level's reward tiers. A loss
 * skips all three steps and leaves reward as an empty string.
 */
using Sfs2X.Entities.Data;
using UnityEngine;

public class ReplayDefenseRewardJob {

    public ReplayDefenseRewardJob(ISFSObject myCasualty, bool isWin) {
        originalCasualty = myCasualty;
        handledCasualty = SFSObject.NewInstance();
        if (isWin) {
            add("inf_ca");
            add("cav_ca");
            add("ski_ca");
            add("sup_ca");

            destroyUnitSize = size();
            reward = getReward();
        } else {
            reward = string.Empty;
        }
    }

    public ISFSObject handledCasualty { get; private set; }

    private ISFSObject originalCasualty;

    private int destroyUnitSize;

    public string reward { get; private set; }

    private void add(string key) {
        ISFSObject t = originalCasualty.GetSFSObject(key);
        string[] keys = t.GetKeys();
        int amount = 0;

        for (int i = 0; i < keys.Length; i++) {
            amount = t.GetInt(keys[i]);
            // Zero and negative counts are dropped, so size only sums units actually lost.
            if (amount > 0) {
                handledCasualty.PutInt(keys[i], amount);
            }
        }
    }

    private int size() {
        int amount = 0;
        string[] keys = handledCasualty.GetKeys();
        int t = 0;
        int unitType = 0;
        for (int i = 0; i < keys.Length; i++) {
            t = handledCasualty.GetInt(keys[i]);
            // Keys must be numeric unit types, because int.Parse throws otherwise; for example,
            // key "3" with count 5 and unit size 2 adds 10.
            unitType = int.Parse(keys[i]);
            amount += UnitManager.getUnitSizeByType(unitType) * t;
        }
        return amount;
    }

    private string getReward() {
        int playerLv = SmartFoxConnection.playerLevel;
        ISFSObject cfgByLv = RuntimeCenterData.DEFENSE_REWARDS.GetSFSObject(playerLv.ToString());
        int reward = 0;
        // Tiers are checked from highest down, so with kill thresholds 10, 20 and 30, a destroyed
        // size of 25 earns reward_2.
        if (destroyUnitSize >= cfgByLv.GetInt("kill_3")) {
            reward = cfgByLv.GetInt("reward_3");
        } else if (destroyUnitSize >= cfgByLv.GetInt("kill_2")) {
            reward = cfgByLv.GetInt("reward_2");
        } else if (destroyUnitSize >= cfgByLv.GetInt("kill_1")) {
            reward = cfgByLv.GetInt("reward_1");
        } else {
            reward = 0;
        }
        
        // A positive reward becomes JSON with the amount under "d"; otherwise the caller gets an
        // empty string.
        if (reward > 0) {
            ISFSObject o = SFSObject.NewInstance();
            o.PutInt("d", reward);
            return o.ToJson();
        }
        return string.Empty;
    }

    public override string ToString() {
        return string.Format("[ReplayDefenseRewardJob: handledCasualty={0}, reward={1}]", handledCasualty, reward);
    }

}
