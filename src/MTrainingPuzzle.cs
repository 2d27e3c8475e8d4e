using Sfs2X.Entities.Data;

/// <summary>
/// Training puzzle row; the reward object has the same resource keys as a battle reward.
/// </summary>
public class MTrainingPuzzle {
	public MTrainingPuzzle(ISFSObject puzzle)
	{
		this.puzzle = puzzle;
	}

	public ISFSObject puzzle {get; private set;}

	public TorlaLia.BattleReward rewardObj {
		get {
			ISFSObject reward = puzzle.ContainsKey("reward") ? puzzle.GetSFSObject("reward") : SFSObject.NewInstance();
			return TorlaLia.BattleReward.builder().with(reward).build();
		}
	}
}
