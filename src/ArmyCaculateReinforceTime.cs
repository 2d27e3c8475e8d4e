/*
 * Turns a casualty object, keyed by unit id strings with loss counts, into per-unit reinforcement
 * times once at construction. It then reports the largest of those times and which 60-wide bucket
 * it falls in.
 */
using UnityEngine;
using System.Collections.Generic;
using Sfs2X.Entities.Data;

/// <summary>
/// 军队损失的反向计算 -- 计算损失的军队需要治疗、招募多长时间 
/// </summary>
public class ArmyCaculateReinforceTime {
    ISFSObject casualty;

    /// <summary>
    /// Maps unit id to train time multiplied by units lost, filled only by mathTime.
    /// </summary>
    Dictionary<int, int> reinforcementTime = new Dictionary<int, int>();//招募每个单位的时间

    /// <summary>
    /// Zero when no units were lost.
    /// </summary>
    public int timeMax { //达到最大招募时间
        get {
            Dictionary<int, int>.ValueCollection valueCol = reinforcementTime.Values;
            int max = 0;
            foreach (int c in valueCol) {
                if (c > max) {
                    max = c;
                }
            }
            return max;
        }
    }


    public string timeRange { //达到最大招募时间的单位时间
        get {
            int time = timeMax;

            // Example: max 130 passes i=0,1,2 and 130 < 180 at i=3, giving "2-3"; 540 or more
            // gives "9+".
            for (int i = 0; i <= 9; i++) {
                if (time < i * 60) {
                    return string.Format("{0}-{1}", i - 1, i);
                }
            }
            return "9+";
        }
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="ArmyCaculateReinforceTime"/> class.
    /// </summary>
    /// <param name="casualty">Casualty.</param>
    public ArmyCaculateReinforceTime (ISFSObject casualty) {
        this.casualty = casualty;
        mathTime();
    }

    //计算时间
    void mathTime () {
        string[] keys = casualty.GetKeys();
        string key;
        int unitId;
        int unitCount;
        int time;
        int r=0;
        for(int i=0;i<keys.Length;i++)
        {
            key=keys[i];
            // Each key must parse as an int, or int.Parse throws.
            unitId=int.Parse(key);
            unitCount=casualty.GetInt(key);

            time=UnitManager.instance.getTrainTimeByUnitId(unitId);
            r=time*unitCount;
            reinforcementTime.Add( unitId, r );//招募>秒<
        }
    }

}
