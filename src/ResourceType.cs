global using ResourceType = TorlaLia.BattleReward.ResourceType;
