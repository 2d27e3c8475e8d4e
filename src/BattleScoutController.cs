/*
 * Drives the pre-battle scout panel: the weather labels, a slider showing the left/right strength
 * balance, and the start button with the battle's cost. Battle data is read through the
 * BattleTurnController singleton and its battle data adapter. setData fills the panel for a
 * battle, and showUnitInfo swaps the power panel for the unit detail view. show, hide and scrollUp
 * switch the panel and its back button together, and enabling the object brings the power panel
 * back without recomputing the slider.
 */
using UnityEngine;
using UnityEngine.UI;

public class BattleScoutController : MonoBehaviour
{

	[Header ("Food text ở dưới nút Start.")]
	public Text costText;

	[Header ("Strength balance slider.")]
	public Slider powerBalanceSlider;

	[Header ("Unit info controller")]
	public BattleScoutUnitInfoController unitInfoController;

	[Header ("Weather")]
	public Text weatherText;
	public Text weatherDescText;

	[Header ("Power Panel")]
	public GameObject powerPanel;

	[Header ("Info Panel")]
	public GameObject infoPanel;


	[Header ("ScoutPanel")]
	public GameObject scoutPanel;
	public GameObject BackButtonPanel;

	[Header ("IconBuyFood")]
	public Animator buyFood;

	[Header ("Text Language")]
	public Text text_strength_balance;
	public Text text_note_strength;
	public Text text_fight;
	public Text text_start;
	public Text text_speed;
	public Text text_victory_reward;

	[Header ("Color")]
	public Color mySideColor;
	public Color opponentColor;

	public Image powerLeft;
	public Image powerRight;
	/// <summary>
	/// Scout panel position captured in Start; scrollUp animates the panel back to it.
	/// </summary>
	Vector3 position;

	public BattleTurnController battleController {
		get {
			return BattleTurnController.getIns ();
		}
	}

	public IBattleAdapter battleAdapter {
		get {
			return battleController.battleDataAdapter;
		}
	}

	/// <summary>
	/// Assigned in Start, so getIns returns null before this component has started.
	/// </summary>
	static BattleScoutController instance;

	private void Start ()
	{
		instance = this;
		// Captured before any scrollUp call has moved the panel, so later slide-ins always return
		// to the original spot.
		position = scoutPanel.transform.position;
		setLanguage4Dialog ();
	}

	public static BattleScoutController getIns ()
	{
		return instance;
	}

	//Show unit info
	public void showUnitInfo (UnitV2 unit)
	{
		//Set Data and give on screen
		powerPanel.SetActive (false);
		unitInfoController.showUnitInfo (unit);

	}

	//Set data
	public void setData ()
	{
		turnOnPowerSlider (true);
		getWeather ();
		// Replay battles swap the start label and hide the cost entirely.
		if (battleAdapter.isReplayBattle) {

			//Replay
			text_start.text = "Replay";

			hideCostText ();

		} else {

			text_start.text = new StartLanguage ().getText ();

			showCost ();
		}
	}

	/// <summary>
	/// Hiển thị số food hay coin hoặc gem cần mua
	/// </summary>
	void showCost ()
	{
		int _cost = battleAdapter.battleCostValue;//value
		string _type = battleAdapter.battleCostType;//type
		int _currentPlayerCost = battleAdapter.getPlayerBattleCost ();//amount

		// A cost of zero or less hides the cost text and leaves the food animator flag untouched.
		if (_cost <= 0) {
			hideCostText ();
		} else {
			showCostText ();

			// When buying is not allowed, the text is shown but its content and outline stay as
			// the last call left them.
			if (battleAdapter.allowBuyFood) {

				// Example: cost 50 and the player holds 30, so the number turns red with a black
				// outline; the NotEnoughFood flag is set only when the cost type is food.
				if (_cost <= _currentPlayerCost) {

					costText.text = "{" + _type + "} <size=24>" + GameUtils.formatNumber (_cost) + "</size>";

					costText.GetComponent<Outline> ().effectColor = new Color32 (156, 104, 65, 255);

					buyFood.SetBool ("NotEnoughFood", false);

				} else {

					costText.text = "{" + _type + "} <size=24><color=red>" + GameUtils.formatNumber (_cost) + "</color></size>";

					costText.GetComponent<Outline> ().effectColor = Color.black;

					if (_type.Equals (ResourceType.food.ToString ())) {
						buyFood.SetBool ("NotEnoughFood", true);
					}
				}

			}
		}

	}

	void showCostText ()
	{
		costText.gameObject.SetActive (true);
	}

	void hideCostText ()
	{
		costText.gameObject.SetActive (false);
	}

	//Show strength slider
	public void mathPowerBanlance ()
	{
		// Only during user review or before start; at other steps the slider and bar colors keep
		// their previous values.
		if (battleController.battleStep == BattleStep.UserReview ||
		   battleController.battleStep == BattleStep.BeforeStart) {

			float _leftPower = battleController.leftPower;
			float _rightPower = battleController.rightPower;
			float total = _leftPower + _rightPower;

			// The slider holds the left share of total power, e.g. left 300 and right 100 give 300
			// / 400 = 0.75.
			powerBalanceSlider.value = _leftPower / total;


			// The bar on the side that matches blueSide gets mySideColor, and the other bar gets
			// opponentColor.
			if (BattleTurnController.getIns ().battleDataAdapter.blueSide == UnitSide.Left) {

				powerLeft.color = mySideColor;
				powerRight.color = opponentColor;

			} else {

				powerLeft.color = opponentColor;
				powerRight.color = mySideColor;

			}
		}

	}

	//Thời tiết
	void getWeather ()
	{
		weatherText.text = WeatherName.getNameText (battleAdapter.battleCondition);

		weatherDescText.text = DescWeather.getDescWeather (battleAdapter.battleCondition);

		// The weather description box starts hidden each time the data is set.
		weatherDescText.transform.parent.gameObject.SetActive (false);
	}

	#region Public event
	/// <summary>
	/// OnEnable passes false, so reopening the panel keeps the last computed balance.
	/// </summary>
	public void turnOnPowerSlider (bool math)
	{
		if (math) {
			mathPowerBanlance ();
		}
		powerPanel.SetActive (true);
		weatherDescText.transform.parent.gameObject.SetActive (false);
		infoPanel.SetActive (false);
	}

	//closeButton
	public void clickOn ()
	{
		SoundEffectController.spawn0 (SoundType.Button, false);
		// The adapter is notified before the scene is closed.
		battleAdapter.onPlayerBack ();
		battleController.closeBattleScene ();
	}

	//Show info
	public void scrollUp ()
	{
		show ();
		// The panel starts 100 units below its stored position and tweens up to it over 0.8
		// seconds.
		scoutPanel.transform.position = new Vector3 (position.x, position.y - 100, position.z);
		iTween.MoveTo (scoutPanel, iTween.Hash ("y", position.y, "time", 0.8f));
	}
	#endregion 



	public void showBackButton (bool enable)
	{
		BackButtonPanel.SetActive (enable);
	}

	public void hide ()
	{
		this.gameObject.SetActive (false);
		showBackButton (false);
	}

	public void show ()
	{
		this.gameObject.SetActive (true);
		showBackButton (true);
	}

	private void OnEnable ()
	{
		turnOnPowerSlider (false);
	}

	void setLanguage4Dialog ()
	{
		text_start.text = new StartLanguage ().getText ();
		text_strength_balance.text = new StrengthBalanceLanguage ().getText ();

		text_note_strength.text = new NoteStrengthBalanceLanguage ().getText ();

		// The speed label is the translated word prefixed with "x2".
		text_speed.text = "x2" + new SpeedLanguage ().getText ();

		text_victory_reward.text = new VictoryRewardLanguage ().getText ();

	}
}
