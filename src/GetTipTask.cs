/*
 * Looks up one training tip by id in RuntimeCenterData.TRAINING_TIPS and checks that its
 * description, relationship and two unit ids are present. It then loads a UI prefab for each unit
 * from Resources. exe must run before any other member is read. Afterwards isError reports whether
 * any step failed, and the properties hold only what was filled in before the failure. TipItem
 * consumes the result to build its view.
 */
using UnityEngine;
using Sfs2X.Entities.Data;
using System;
using Sfs2X.Entities;
//获得战术提示的任务
public class GetTipTask  {
    /// <summary>
    /// These are keys inside a tip object: the description sits under "en", and "content" holds the
    /// relationship and the left and right unit ids.
    /// </summary>
    public const string ENGLISH = "en";
    public const string CONTENT = "content";
    public const string RIGHT_UNIT = "r";
    public const string LEFT_UNIT = "l";
    public const string RELATIONSHIP="re";


    private int tip_id;
    private ISFSObject tips_data;
    private int leftId;
    private int rightId;
    public string relationship { get; private set; }

    private bool error = false;

    public GameObject left_prefab { get; private set; }
    public GameObject right_prefab { get; private set; }
    public bool isError { get { return error; } }

    public string leftName { get { return UnitNameResolver.resolve(leftId).getText(); } }
    public string rightName { get { return UnitNameResolver.resolve(rightId).getText(); } }

    public GetTipTask(int id) {
        tip_id = id;
    }

    public void exe() {
        ISFSObject allTipsData = RuntimeCenterData.TRAINING_TIPS;

        // Tip ids are stored as string keys, so the int id is converted with + "".
        if (!allTipsData.ContainsKey(tip_id + "")) {
            setError("Not_Have_TIP_ID ");
            return;
        }

        tips_data = allTipsData.GetSFSObject(tip_id + "");

        if (!tips_data.ContainsKey(ENGLISH)) {
            setError("Not_HAVE_DESC");
            return;
        }



        if (!tips_data.ContainsKey(CONTENT)) {
            setError("Not_HAVE_CONTENT ");
            return;
        }
        ISFSObject content = tips_data.GetSFSObject(CONTENT);

        if (!content.ContainsKey(RELATIONSHIP)) {
            setError("NOT_HAVE_RELATIONSHIP ");
            return;
        }
        relationship = content.GetUtfString(RELATIONSHIP);

        // Together with the next check, both unit ids must be present, nonzero and multiples of
        // 10. For example, ids 1020 and 2030 pass, while 2035 sets the error and stops exe before
        // any prefab is loaded.
        if (!content.ContainsKey(RIGHT_UNIT) || content.GetInt(RIGHT_UNIT) == 0 || (content.GetInt(LEFT_UNIT) % 10) != 0) {
            setError("NOT_HAVE_RIGHT_UNIT ");
            return;
        }
        if (!content.ContainsKey(LEFT_UNIT) || content.GetInt(LEFT_UNIT) == 0 || (content.GetInt(RIGHT_UNIT) % 10) != 0) {
            setError("NOT_HAVE_LEFT_UNIT ");
            return;
        }

        leftId = content.GetInt(LEFT_UNIT);
        rightId = content.GetInt(RIGHT_UNIT);

        left_prefab = getPrefab(leftId, true);
        // The left unit always loads the Blue variant. The right unit loads Blue only for a Buff
        // relationship and Red otherwise, for example for Counter.
        right_prefab = getPrefab(rightId, relationship.Equals(TipItem.Relationship.Buff.ToString()));


    }
    /// <summary>
    /// Only flips the flag; the message passed in is not stored.
    /// </summary>
    public void setError(string error) { this.error = true; }

    /// <summary>
    /// Reads the English description; tips_data stays null until exe gets past the id lookup.
    /// </summary>
    public string getDesc() {
        return tips_data.GetUtfString(ENGLISH);
    }

    /// <summary>
    /// Ids below 1000 are treated as spells, and larger ids are routed by army type to the gate,
    /// tower or creep path. A missing resource sets the error flag and returns null. exe does not
    /// stop in that case, so the other prefab still loads.
    /// </summary>
    private GameObject getPrefab(int id, bool isLeft) {
        string strPath;
        if (id < 1000) {
            strPath = getSpellPrefab(id);
        } else {
            int type = UnitManager.getArmyType(id);
            if (type == (int)ArmyType.Building) {
                strPath = getGatePrefab(id);
            }else if(type == (int)ArmyType.TOWER) {
                strPath = getTowerPrefab(id);
            } else {
                strPath = getUnitPrefab(id, isLeft);
            }
        }
        GameObject prefab = Resources.Load<GameObject>(strPath);
        if (prefab != null)
            return prefab;
        else
            setError("Not_Have_Prefab:" + strPath);
        return null;
    }

    private string getGatePrefab(int id) {
        if(id<100)
            return string.Format("Prefabs/Buildings/Gate/{0}/UI_Gate_{0}", id);

        // A gate id such as 1203 maps to folder 12, giving "Prefabs/Buildings/Gate/12/UI_Gate_12".
        return string.Format("Prefabs/Buildings/Gate/{0}/UI_Gate_{0}", id/100);
    }

    private string getTowerPrefab(int id)
    {
        if (id < 100)
            return string.Format("Prefabs/Buildings/Tower/{0}/{1}/UI_Tower_{0}", id,1);

        // Towers use the same division plus a fixed subfolder 1, so 1203 gives
        // "Prefabs/Buildings/Tower/12/1/UI_Tower_12".
        return string.Format("Prefabs/Buildings/Tower/{0}/{1}/UI_Tower_{0}", id / 100,1);
    }
    private string getSpellPrefab(int id) {
        return "Prefabs/Creep/" + id + "/UI_" + id;
    }

    private string getUnitPrefab(int id,bool isLeft) {
        // For id 1020 on the left, this builds "Prefabs/Creep/1020/UI_Blue1020".
        return string.Format("{0}{1}/UI_{2}{1}", "Prefabs/Creep/", id,isLeft? "Blue" : "Red");
    }
}
