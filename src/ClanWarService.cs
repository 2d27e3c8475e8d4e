/*
 * Sends clan war requests to the server extension. startClanWar sends an empty start_clan_war
 * request, and ClanWarController.onExtensionResponse handles the reply. submitDefPattern builds
 * the defence submission from the controller's troopsUsedInPattern and posts a clan chat message.
 */
using Sfs2X.Entities.Data;
using System.Collections.Generic;
using UnityEngine;

public class ClanWarService
{
    /// <summary>
    /// start clan war button
    /// </summary>
    public static void startClanWar()
    {
        ISFSObject data = SFSObject.NewInstance();
        SmartFoxConnection.send("start_clan_war", data, null);
    }

    public static void submitDefPattern(int patternId, ISFSArray troops, int scroll_cost)
    {
        ISFSArray arrMem = SFSArray.NewInstance();
        List<ClanWarTroop> lstTroop = ClanWarController.instance.troopsUsedInPattern;
        int total = 0;
        // Each member tag is added once, but total counts every troop's land level and is halved
        // with integer division below; levels 3, 4 and 4 give 11 and a clan_total_lv of 5.
        for (int i = 0; i < lstTroop.Count; i++)
        {
            total += lstTroop[i].landLevel;
            Debug.LogFormat("arrMem {0} - {1} - {2}", lstTroop[i].playerTag, arrMem.ToJson(), lstTroop.Count);
            if (arrMem.Contains(lstTroop[i].playerTag))
            {
                continue;
            }
            arrMem.AddUtfString(lstTroop[i].playerTag);
        }

        ISFSObject data = SFSObject.NewInstance();
        data.PutInt("cam_id", patternId);
        data.PutSFSArray("lands", troops);
        data.PutSFSArray("member", arrMem);
        data.PutInt("clan_total_lv", total / 2);
        data.PutInt("scroll_cost", scroll_cost);
        SmartFoxConnection.send("clan_war_submit_def", data, null);
        GlobalService.sendClanChat(new HaveJustStartedClanWarNotificationAdapter(SmartFoxConnection.nickname, true)
            .getText());
    }
}
