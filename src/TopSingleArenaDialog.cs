/*
 * Shows the single arena leaderboard with the player's points, turns and a countdown. Start
 * requests arena data and shows a loading panel. Update polls until the controller is initialised,
 * then binds the table, fills the labels and counts the controller's shared remaining time down
 * each second. At exactly zero it requests data again and resumes polling.
 */
using UnityEngine;
using UnityEngine.UI;
using Tacticsoft;

public class TopSingleArenaDialog : BaseDialog, ITableViewDataSource
{

	[Header ("Panel")]
	public GameObject loadingPanel;
	[Header ("Text")]
	public Text LoadingText;
	public Text TitleTopPlayer;
	public Text intro_des;
	public Text intro_name;
	public Text turnTitle;
	public Text point;
	public Text turn;
	public Text remainingStartLabel;
	public Text remainingEndLabel;
	public Text countdown;
	public Text battle;
	[Header ("Button")]
	public Button startBattleBtn;
	[Header ("Other")]
	public TopSingleArenaItem m_cellPrefab;
	public TableView m_tableView;
	/// <summary>
	/// False while awaiting controller data; cleared on each enable so a reopened dialog rebinds
	/// and refreshes.
	/// </summary>
	private bool isReloaded;
	/// <summary>
	/// Fractional seconds carried between frames by the countdown.
	/// </summary>
	private float time2Update;
	private bool startEvent;

	// Use this for initialization ...
	void Start ()
	{
		SingleArenaController.instance.initRequest(); 
		startLoading ();

		TitleTopPlayer.text = new TitleSALanguage ().getText ();
		intro_name.text = new IntroductionNameSALanguage ().getText ();
		intro_des.text = new IntroductionSALanguage ().getText ();
		remainingStartLabel.text = new RemainingStartSALanguage ().getText ();
		remainingEndLabel.text = new RemainingEndSALanguage ().getText ();
		battle.text = new BattleSALanguage ().getText ();
		turnTitle.text = new TurnSingleArenaLanguage ().getText ();
	}

	private void OnEnable ()
	{
		isReloaded = false;
	}

	// Update is called once per frame ...
	void Update ()
	{
		if (!isReloaded) {
			if (SingleArenaController.instance.isInit) {
				stopLoading ();
				m_tableView.dataSource = this;
				isReloaded = true;
				updateUI ();
			}
		} else {
			if (SingleArenaController.instance.remainTimeInSecond > 0) {
				updateTime4Countdown ();
			} else {
				// Only exactly zero reloads; a negative value leaves the dialog idle.
				if (SingleArenaController.instance.remainTimeInSecond == 0) {
					reset ();
				}
			}
		}
	}

	private void reset ()
	{
		SingleArenaController.instance.initRequest ();
		isReloaded = false;
	}

	private void updateTime4Countdown ()
	{
		// Frames of 0.4 s reach 1.2 on the third, so one second comes off and 0.2 carries over.
		time2Update += Time.deltaTime;
		if (time2Update >= 1) {
			time2Update -= 1;
			SingleArenaController.instance.remainTimeInSecond -= 1;
			countdown.text = GameUtils.formatDateTime (SingleArenaController.instance.remainTimeInSecond, true);
		}
	}

	private void updateUI ()
	{
		SingleArenaController sac = SingleArenaController.instance;
		point.text = GameUtils.formatNumber (sac.point);
		turn.text = GameUtils.formatNumber (sac.turn);
		// A negative time is only reported, leaving the labels and the battle button unchanged.
		if (sac.remainTimeInSecond < 0) { 
			new OblivionTimeErrorTracking (sac.remainTimeInSecond).tracking ();
			return;
		}
		if (sac.isStarting) {
			remainingStartLabel.gameObject.SetActive (false);
			remainingEndLabel.gameObject.SetActive (true);
			// Battle hides in the last 300 seconds or when no turns are left, so 301 seconds and 1
			// turn shows it; this is checked only on load.
			if (sac.remainTimeInSecond <= 300 || sac.turn <= 0) {
				startBattleBtn.gameObject.SetActive (false);
			} else {
				startBattleBtn.gameObject.SetActive (true);
			}
		} else {
			remainingStartLabel.gameObject.SetActive (true);
			remainingEndLabel.gameObject.SetActive (false);
			startBattleBtn.gameObject.SetActive (false);

		}
	}

	private void startLoading ()
	{
		loadingPanel.SetActive (true); 
		LoadingText.gameObject.SetActive (true);
	}

	private void stopLoading ()
	{
		loadingPanel.SetActive (false); 
		LoadingText.gameObject.SetActive (false);
	}

	/// <summary>
	/// Method in Interface ITableViewDataSource
	/// </summary>
	/// <returns>The number of rows for table view.</returns>
	public int GetNumberOfRowsForTableView (TableView tableView)
	{
		return SingleArenaController.instance.topPlayerList.Count;
	}

	public float GetHeightForRowInTableView (TableView tableView, int row)
	{
		return 55;
	}

	public TableViewCell GetCellForRowInTableView (TableView tableView, int row)
	{
		// Reuses a cell with the prefab's identifier if the table has one, else instantiates the
		// prefab.
		TopSingleArenaItem cell = tableView.GetReusableCell (m_cellPrefab.reuseIdentifier) as TopSingleArenaItem;
		if (cell == null) {
			cell = Instantiate (m_cellPrefab);
		}
		// The row index becomes the displayed rank, so list order sets the ranking.
		cell.setUserInfo (SingleArenaController.instance.topPlayerList [row], row);
		return cell;
	}

	#region NOT-USE

	public void getMoreData ()
	{
		
	}
	#endregion
}
