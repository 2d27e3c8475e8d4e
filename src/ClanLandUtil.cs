/*
 * Reads clan territory state from the clan room's variables and scores how much enemy defence is
 * left on a territory. Variable names are built from a prefix and a land id. getLandData fetches a
 * territory object that isWinLand inspects for remaining enemies. landIsAttacking only checks
 * whether a separate attack variable exists. calHealth merges an enemy object's unit, hero and
 * building maps and sums a health score from them.
 */
using System;
using Sfs2X.Entities.Data;

public class ClanLandUtil  {
    public ClanLandUtil() {

    }

     /// <summary>
     /// Only the start of the name matters, so "atkland12" gives "atkland", and any name that
     /// starts with neither "atkland" nor "defland" falls back to "land".
     /// </summary>
     public static string getPrefixByVar(string var) {
        if (var.StartsWith("atkland")) {
            return "atkland";
        }
        if (var.StartsWith("defland")) {
            return "defland";
        }
        return "land";
    }


    public static ISFSObject getLandData(int landId, string prefix) {

        string varName = "";
        // No separator is used here, so prefix "land" with id 7 gives "land7", unlike the
        // underscored attack variable name built in landIsAttacking.
        varName = string.Format("{0}{1}", prefix, landId);

        ISFSObject territory1 = RoomVariableUtils.getSFSObject(ClanManager.instance.clanRoom, varName, null);

        return territory1;
    }

    /// <summary>
    /// 领地是否是否完成
    /// </summary>
    /// <param name="landId"></param>
    /// <param name="prefix"></param>
    /// <returns></returns>
    public static bool isWinLand(int landId, string prefix) {
        ISFSObject landData = getLandData(landId, prefix);
        // A territory with no room variable counts as not won.
        if(landData == null) {
            return false;
        }

        // The enemy data is held as a JSON string field, so it is parsed into a fresh object on
        // each call.
        ISFSObject enemy = Sfs2X.Entities.Data.SFSObject.NewFromJsonData(landData.GetUtfString("enemy"));

        if (enemy.ContainsKey("unit")) {
            ISFSObject unit = enemy.GetSFSObject("unit");
            if (unit != null && unit.GetKeys().Length > 0) {
                string[] keys = unit.GetKeys();
                foreach(string key in keys) {
                    // One unit key with a count above zero is enough to fail, while keys whose
                    // count is zero or below are ignored.
                    if(unit.GetInt(key) > 0) {
                        return false;
                    }
                }
            }
        }
        // Unlike units, heroes and buildings fail on any key at all, whatever its value.
        if (enemy.ContainsKey("hero")) {
            ISFSObject hero = enemy.GetSFSObject("hero");
            if (hero != null && hero.GetKeys().Length > 0) {
                return false;
            }
        }
        if (enemy.ContainsKey("building")) {
            ISFSObject hero = enemy.GetSFSObject("building");
            if (hero != null && hero.GetKeys().Length > 0) {
                return false;
            }
        }

        // The land counts as won when every present enemy group is empty, or when no group is
        // present at all.
        return true;
    }

    /// <summary>
    /// 领地是否是否正在攻击
    /// </summary>
    /// <param name="landId"></param>
    /// <param name="prefix"></param>
    /// <returns></returns>
    public static bool landIsAttacking(int landId, string prefix) {
        // Prefix "land" with id 7 gives "land_7_attacking", and only whether this variable exists
        // is checked, not what it holds.
        string landAttackVarName = string.Format("{0}_{1}_attacking", prefix, landId);
        ISFSObject landAttackInfo = RoomVariableUtils.getSFSObject(ClanManager.instance.clanRoom, landAttackVarName, null);
        if(landAttackInfo != null) {
            return true;
        }
        return false;
    }
    

    public static float calHealth(ISFSObject enemy) {
        ISFSObject unitObj = enemy.ContainsKey("unit") ? enemy.GetSFSObject("unit") : Sfs2X.Entities.Data.SFSObject.NewInstance();
        ISFSObject heroObj = enemy.ContainsKey("hero") ? enemy.GetSFSObject("hero") : Sfs2X.Entities.Data.SFSObject.NewInstance();
        ISFSObject bdObj = enemy.ContainsKey("building") ? enemy.GetSFSObject("building") : Sfs2X.Entities.Data.SFSObject.NewInstance();

        // Units, heroes and buildings share this one object, so a key present in several maps
        // keeps the last value written, and building values win.
        ISFSObject defData = Sfs2X.Entities.Data.SFSObject.NewInstance();

        if (unitObj != null && unitObj.GetKeys().Length > 0) {
            foreach (string key in unitObj.GetKeys()) {
                defData.PutInt(key, unitObj.GetInt(key));
            }
        }
        if (heroObj != null) {
            foreach (string key in heroObj.GetKeys()) {
                defData.PutIntArray(key, heroObj.GetIntArray(key));
            }
        }
        if (bdObj != null) {
            foreach (string key in bdObj.GetKeys()) {
                defData.PutInt(key, bdObj.GetInt(key));
            }
        }

        int health = 0;
        int curHp = 0;
        //计算血量，满血建筑计 10 血量，军队按数量计
        foreach (string key in defData.GetKeys()) {

            // Keys must be numeric ids, and Int32.Parse throws on any other key.
            int key_id = Int32.Parse(key);
            int armyType = UnitManager.getArmyType(key_id);

            switch (armyType) {
                case 5:
                    curHp = defData.GetInt(key);
                    // A current hp of exactly 1000000000 adds a flat 10 instead of a proportional
                    // share.
                    if (curHp == 1000000000) {
                        health += 10;
                    } else {
                        ISFSObject gateCfg = RuntimeCenterData.GATE.GetSFSObject(key);
                        float totalHp = gateCfg.GetInt("hp") * 1f;
                        // Integer division truncates, so hp 500 of 2000 gives 25 percent and then
                        // 25*10/100 = 2.
                        int curHpPerCent = (int)Math.Floor(curHp / totalHp * 100);
                        health += curHpPerCent * 10 / 100;
                    }
                    break;
                case 6:
                    break;
                case 1:
                case 2:
                case 3:
                case 4:
                    // Hero keys add a flat 4 and skip the count read, because their values were
                    // stored as int arrays.
                    if (HeroManager.isHero(key_id)) {
                        health += 4;
                        continue;
                    }
                    curHp = defData.GetInt(key);
                    int unit_size = RuntimeCenterData.UNIT.GetSFSObject(key).GetInt("unit_size");
                    int lv = UnitManager.getLv(key_id);
                    // Below level 50 each count adds one point, and from level 50 up count 3 with
                    // unit_size 5 adds 15.
                    if (lv < 50) {
                        health += curHp;
                    } else {
                        health += curHp * unit_size;
                    }
                    break;
                default:
                    break;
            }


        }
        return health;



    }
}
