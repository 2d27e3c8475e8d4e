/*
 * Converts an SFS array of battle history entries into a dictionary keyed by each entry's Date;
 * Dictionary.Add throws if two entries share the same date.
 */
using Sfs2X.Entities.Data;
using System.Collections.Generic;

public class SFSBattleHistoryUtils
{
    public static Dictionary<long, SFSBattleHistory> toDictionary(ISFSArray arr)
    {
        var dic = new Dictionary<long, SFSBattleHistory>();
        for (var i = 0; i < arr.Count; i++)
        {
            var battleHistoryObj = arr.GetSFSObject(i);
            var battleHistorty = new SFSBattleHistory(battleHistoryObj);
            dic.Add(battleHistorty.Date, battleHistorty);
        }
        return dic;
    }
}
