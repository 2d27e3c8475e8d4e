/*
 * Builds the battle environment for a campaign by pairing a fixed place with a weather condition
 * chosen by one coin flip. Each known campaign id has one place and one special condition, and the
 * roll decides whether that condition or None applies. Ids without a case get Forest with no
 * condition. The result is the ISFSObject produced by RuntimeCenterData.createBattleEnvironment,
 * so the environment is carried as a SmartFox data object.
 */
using Sfs2X.Entities.Data;
using UnityEngine;

public class CampaignEnvironmentUtils
{
    public static ISFSObject create(int campaignId)
    {
        // One roll is drawn per call, even for unknown ids. Unity's float Range includes both
        // ends, so values run from 0 to 1, and anything below 0.5 selects the special condition.
        // For example, 0.3 with id 4 gives Winter with Snow, while 0.5 or more gives Winter with
        // None.
        var random = Random.Range(0f, 1f);
        // Ids 2, 5, 7 and 10 share Swamp with Poison, ids 3 and 8 share ElfForest with FireFly,
        // and ids 4 and 6 share Winter with Snow, so several campaigns produce identical
        // environments.
        switch (campaignId)
        {
            // Campaign 1 is the only id that can give Rain; its other outcome, Forest with None,
            // is also the fallback below.
            case 1:
                // Condition: None, Rain.
                if (random < 0.5f)
                {
                    return RuntimeCenterData.createBattleEnvironment(BattlePlace.Forest, BattleCondition.Rain);
                }
                return RuntimeCenterData.createBattleEnvironment(BattlePlace.Forest, BattleCondition.None);
            case 2:
                // Condition: None, Poison.
                if (random < 0.5f)
                {
                    return RuntimeCenterData.createBattleEnvironment(BattlePlace.Swamp, BattleCondition.Poison);
                }
                return RuntimeCenterData.createBattleEnvironment(BattlePlace.Swamp, BattleCondition.None);
            case 3:
                // Condition: None, FireFly.
                if (random < 0.5f)
                {
                    return RuntimeCenterData.createBattleEnvironment(BattlePlace.ElfForest, BattleCondition.FireFly);
                }
                return RuntimeCenterData.createBattleEnvironment(BattlePlace.ElfForest, BattleCondition.None);
            case 4:
                // Condition: None, Snow.
                if (random < 0.5f)
                {
                    return RuntimeCenterData.createBattleEnvironment(BattlePlace.Winter, BattleCondition.Snow);
                }
                return RuntimeCenterData.createBattleEnvironment(BattlePlace.Winter, BattleCondition.None);
            case 5:
                // Condition: None, Poison.
                if (random < 0.5f)
                {
                    return RuntimeCenterData.createBattleEnvironment(BattlePlace.Swamp, BattleCondition.Poison);
                }
                return RuntimeCenterData.createBattleEnvironment(BattlePlace.Swamp, BattleCondition.None);
            case 6:
                // Condition: None, Snow.
                if (random < 0.5f)
                {
                    return RuntimeCenterData.createBattleEnvironment(BattlePlace.Winter, BattleCondition.Snow);
                }
                return RuntimeCenterData.createBattleEnvironment(BattlePlace.Winter, BattleCondition.None);
            case 7:
                // Condition: None, Poison.
                if (random < 0.5f)
                {
                    return RuntimeCenterData.createBattleEnvironment(BattlePlace.Swamp, BattleCondition.Poison);
                }
                return RuntimeCenterData.createBattleEnvironment(BattlePlace.Swamp, BattleCondition.None);
            case 8:
                // Condition: None, FireFly.
                if (random < 0.5f)
                {
                    return RuntimeCenterData.createBattleEnvironment(BattlePlace.ElfForest, BattleCondition.FireFly);
                }
                return RuntimeCenterData.createBattleEnvironment(BattlePlace.ElfForest, BattleCondition.None);
            // Campaign 9 is the only id that uses Desert and SandStorm.
            case 9:
                // Condition: None, SandStorm.
                if (random < 0.5f)
                {
                    return RuntimeCenterData.createBattleEnvironment(BattlePlace.Desert, BattleCondition.SandStorm);
                }
                return RuntimeCenterData.createBattleEnvironment(BattlePlace.Desert, BattleCondition.None);
            case 10:
                // Condition: None, Poison.
                if (random < 0.5f)
                {
                    return RuntimeCenterData.createBattleEnvironment(BattlePlace.Swamp, BattleCondition.Poison);
                }
                return RuntimeCenterData.createBattleEnvironment(BattlePlace.Swamp, BattleCondition.None);
        }

        // Reached for 0, negative ids and ids above 10, and it returns Forest with no condition
        // whatever the roll was.
        return RuntimeCenterData.createBattleEnvironment(BattlePlace.Forest, BattleCondition.None);
    }
}
