/*
 * A reusable table row that shows one battle-history entry (attacker name, attacker level and time
 * since the battle) and turns its four button clicks into typed events that carry that entry. The
 * data source calls setSFSBattleHistory to fill the row and subscribes to the event properties.
 * Start wires each button to a private handler, and each handler invokes the matching event with
 * the entry assigned last. The events are created on first access, so listeners can be added
 * before Start runs.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

[DisallowMultipleComponent]
public class BattleHistoryItem : Tacticsoft.TableViewCell
{
	[SerializeField]
	private Text nameText;

	[SerializeField]
	private Text levelText;

	[SerializeField]
	private Text timeText;

	[SerializeField]
	private Button btnClaimDefenseReward;

	[SerializeField]
	private Button btnRevenge;

	[SerializeField]
	private Button btnReplay;

	[SerializeField]
	private Button btnViewBattleReward;

	private ClaimDefenseRewardEvent _claimDefenseRewardEvent;
	private RevengeEvent _revengeEvent;
	private ReplayEvent _replayEvent;
	private ViewBattleRewardEvent _viewBattleRewardEvent;

	public const string REUSE_IDENTIFIER = "BattleHistoryItem";

	/// <summary>
	/// The entry from the latest setSFSBattleHistory call; every click handler sends this value, so
	/// a recycled row reports whichever entry it now shows.
	/// </summary>
	private SFSBattleHistory sfsBattleHistory;

	public ClaimDefenseRewardEvent claimDefenseRewardEvent
	{
		get
		{
			if (_claimDefenseRewardEvent == null)
			{
				_claimDefenseRewardEvent = new ClaimDefenseRewardEvent();
			}

			return _claimDefenseRewardEvent;
		}
	}

	public RevengeEvent revengeEvent
	{
		get
		{
			if (_revengeEvent == null)
			{
				_revengeEvent = new RevengeEvent();
			}

			return _revengeEvent;
		}
	}

	public ReplayEvent replayEvent
	{
		get
		{
			if (_replayEvent == null)
			{
				_replayEvent = new ReplayEvent();
			}

			return _replayEvent;
		}
	}

	public ViewBattleRewardEvent viewBattleRewardEvent
	{
		get
		{
			if (_viewBattleRewardEvent == null)
			{
				_viewBattleRewardEvent = new ViewBattleRewardEvent();
			}

			return _viewBattleRewardEvent;
		}
	}

	private void Start()
	{
		btnReplay.onClick.AddListener(doReplay);
		btnRevenge.onClick.AddListener(doRevenge);
		btnViewBattleReward.onClick.AddListener(doViewBattleReward);
		btnClaimDefenseReward.onClick.AddListener(doClaimDefenseReward);
	}

	/// <summary>
	/// The table view finds idle rows by this key, so it must equal the identifier the data source
	/// passes to GetReusableCell.
	/// </summary>
	public override string reuseIdentifier
	{
		get
		{
			return REUSE_IDENTIFIER;
		}
	}

	public void setSFSBattleHistory(SFSBattleHistory sfsBattleHistory)
	{
		this.sfsBattleHistory = sfsBattleHistory;

		nameText.text = sfsBattleHistory.battleData.attackerName;
		levelText.text = sfsBattleHistory.battleData.attackerLevel.ToString();

		// The difference is divided by 1000 before formatting; for example, a server time of
		// 1,000,500,000 and a Date of 1,000,380,000 give 120.
		var timeDif = (SmartFoxConnection.serverTime - sfsBattleHistory.Date) / 1000;

		timeText.text = string.Format("{0} ago", GameUtils.formatDateTime(timeDif, false));
	}

	private void doRevenge()
	{
		revengeEvent.Invoke(sfsBattleHistory);
	}

	private void doReplay()
	{
		replayEvent.Invoke(sfsBattleHistory);
	}

	private void doClaimDefenseReward()
	{
		claimDefenseRewardEvent.Invoke(sfsBattleHistory);
	}

	private void doViewBattleReward()
	{
		viewBattleRewardEvent.Invoke(sfsBattleHistory);
	}

	public class ClaimDefenseRewardEvent : UnityEvent<SFSBattleHistory> { }
	public class RevengeEvent : UnityEvent<SFSBattleHistory> { }
	public class ReplayEvent : UnityEvent<SFSBattleHistory> { }
	public class ViewBattleRewardEvent : UnityEvent<SFSBattleHistory> { }
}
