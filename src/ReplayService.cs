/*
 * Builds SmartFox request objects for replay actions and sends each one with its command name and
 * a null third argument. Saving, fetching and revenge attacks share the "u" player tag, "f" replay
 * function, "v" battle version and "b" bucket keys, which WorldMapReplayData reads back from
 * replay entries.
 */
using Sfs2X.Entities.Data;
using Sfs2X.Requests;

public class ReplayService {
    public static void saveReplayBattle(ReplayFunction replayFunction, string battleReplayJson, string defRewardJson, string userTag, bool isPlayerWin) {
        ISFSObject o = SFSObject.NewInstance();
        o.PutUtfString("u", userTag);
        o.PutInt("f", (int)replayFunction);
        o.PutInt("v", BattleVersion.BATTLE_VERSION);
        o.PutUtfString("rep", battleReplayJson);
        o.PutUtfString("reward", defRewardJson);
        // Stores 1 when the player lost and 0 when they won.
        o.PutInt("revenge", (isPlayerWin ? 0 : 1));
        SmartFoxConnection.send("save_replay", o, null);
    }

    public static void requestFromServer(int limit, int bucket) {
        ISFSObject o = new SFSObject();
        o.PutUtfString("u", SmartFoxConnection.playerTag);
        // Fetching is fixed to world map replays for the local player at the current battle
        // version.
        o.PutInt("f", (int)ReplayFunction.WORLDMAP);
        o.PutInt("v", BattleVersion.BATTLE_VERSION);
        o.PutInt("b", bucket);
        o.PutInt("limit", limit);
        SmartFoxConnection.send("get_replay", o, null);
    }

    public static void scoutRevenge(string playerTag, int enemyLv, string enemyName) {
        ISFSObject o = SFSObject.NewInstance();
        o.PutUtfString("e_tag", playerTag);
        o.PutUtfString("name", enemyName);
        o.PutInt("lv", enemyLv);
        SmartFoxConnection.send("scout_revenge", o, null);
    }

    public static void attackRevenge(string enemyTag, int bucket, long date) {
        ISFSObject o = SFSObject.NewInstance();
        o.PutUtfString("u", SmartFoxConnection.playerTag);
        o.PutInt("revenge", 1);
        o.PutInt("v", BattleVersion.BATTLE_VERSION);
        o.PutInt("f", (int)ReplayFunction.WORLDMAP);
        o.PutInt("b", bucket);
        o.PutUtfString("e_tag", enemyTag);
        // A revenge attack carries the original replay date under "d" alongside a fixed
        // city-attack type.
        o.PutInt("type", (int)ReplayType.ATTACK_CITY);
        o.PutLong("d", date);
        SmartFoxConnection.send("atk_revenge", o, null);
    }
}
