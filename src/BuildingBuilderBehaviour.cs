using UnityEngine;

/// <summary>
/// Control logic slider
/// </summary>
[DisallowMultipleComponent]
public class BuildingBuilderBehaviour : MonoBehaviour
{
#pragma warning disable 0649
	/// <summary>
	/// The building this component tracks; each server message is matched by comparing its building
	/// id with this value cast to int.
	/// </summary>
	[Header("Used for debug")]
	[SerializeField]
	private BuildingId buildingId;
#pragma warning restore 0649

	public readonly string TAG = typeof(BuildingBuilderBehaviour).Name;

	#region Caching component

	private Transform _myTransform;

	#endregion

	#region Variables

	/// <summary>
	/// Holds the id of the latest remaining-time request; replies with any other id are ignored,
	/// since other components receive remaining-time replies on the same event.
	/// </summary>
	private string requestId;
	/// <summary>
	/// Client-clock end time: the server-reported remaining time plus the client's current time
	/// when the reply arrived.
	/// </summary>
	private long clientEndTime;
	private bool allowRunTimer = false;
	private long clientRemainTime;// ms

	/// <summary>
	/// Polled by Update; it is cleared after the prefab is spawned so that the slider is created
	/// only once.
	/// </summary>
	private ResourceRequest resourceRequest;
	private TimerSlider timerSlider;

	#endregion

	#region Getter and setter

	public Transform myTransform
	{
		get
		{
			if (_myTransform == null)
			{
				_myTransform = transform;
			}

			return _myTransform;
		}
	}

	private SmartFoxConnection smartFoxConnection
	{
		get { return SmartFoxConnection.getIns(); }
	}

	private SFSBuilder sfsBuilder
	{
		get { return smartFoxConnection.userBuilder; }
	}

	// define up time
	private long defineUpTime
	{
		// Total build time for the building's current level, read from master data by building
		// type and level; it is 0 when the builder reports that this building is not upgrading.
		get
		{
			if (sfsBuilder.isUpgradeBuilding((int) buildingId))
			{
				// building type
				var buildingType = (BuildingType)GameUtils.getBuildingType((int) buildingId);

				// define level
				var level = sfsBuilder.getBuildingLevel((int) buildingId);

				// define total milliseconds
				return MasterDataController.instance.buildingDatas[buildingType][level].buildTime;
			}
			// duration
			return 0;
		}
	}

	#endregion

	#region Init

	/// <summary>
	/// Replaces the inspector value; handlers and request ids use whatever value is current when
	/// they run.
	/// </summary>
	public void setBuildingId(BuildingId buildingId)
	{
		this.buildingId = buildingId;
	}

	#endregion

	#region Override Unity methods

	private void Start()
	{
		smartFoxConnection.sfsBuildingUpgradeHandler.AddListener(handleBuildingUpgradeMessage);
		smartFoxConnection.sfsBuildingFinishHandler.AddListener(handleBuildingFinishMessage);
		smartFoxConnection.sfsBuildingBoostHandler.AddListener(handleBuildingBoostMessage);
		smartFoxConnection.sfsBuildingInstantHandler.AddListener(handleBuildingInstantMessage);
		smartFoxConnection.sfsBuildingCancelHandler.AddListener(handleBuildingCancelMessage);
		smartFoxConnection.sfsOtherGetRemainHandler.AddListener(handleGetRemainTimeMessage);

		// The slider prefab loads asynchronously; Update spawns it when the request is done.
		resourceRequest = Resources.LoadAsync("Prefabs/Buildings/Slider/Slider");
	}

	private void OnDestroy()
	{
		smartFoxConnection.sfsBuildingUpgradeHandler.RemoveListener(handleBuildingUpgradeMessage);
		smartFoxConnection.sfsBuildingFinishHandler.RemoveListener(handleBuildingFinishMessage);
		smartFoxConnection.sfsBuildingBoostHandler.RemoveListener(handleBuildingBoostMessage);
		smartFoxConnection.sfsBuildingInstantHandler.RemoveListener(handleBuildingInstantMessage);
		smartFoxConnection.sfsBuildingCancelHandler.RemoveListener(handleBuildingCancelMessage);
		smartFoxConnection.sfsOtherGetRemainHandler.RemoveListener(handleGetRemainTimeMessage);

		// The slider is parented to the overlay canvas, not to this object, so it has to be
		// destroyed explicitly.
		if (timerSlider != null)
		{
			Destroy(timerSlider.gameObject);
		}
	}

	#endregion

	#region Handle messages from Server

	// start New Upgrade
	// BuildingHandlers - handleBuildingUpgradeHandler
	private void handleBuildingUpgradeMessage(BuildingMessage.Upgrade.OutputMessage outputMessage)
	{
		if (outputMessage.buildingId == (int) buildingId)
		{
			// Without a slider this does nothing; onTimerSliderLoaded calls checkAndShow itself
			// once the prefab is ready, so an upgrade started earlier is still shown.
			if (timerSlider != null)
			{
				// show
				checkAndShow();
			}
		}
	}

	// finish Upgrade
	// BuildingHandlers - handleBuildingFinishHandler
	private void handleBuildingFinishMessage(BuildingMessage.Finish.OutputMessage outputMessage)
	{
		// Finish and boost messages carry the id inside updatedSFSBuilding, while upgrade and
		// cancel messages carry buildingId directly.
		if (outputMessage.updatedSFSBuilding.buildingId == (int) buildingId)
		{
			// turnOff
			turnOffTimer();

			// Show how much xp in animation
			HomeSceneController.instance.showFlyableXP(outputMessage.moreXP, myTransform, false);
		}
	}

	// boost Upgrading Building
	// BuildingHandlers - handleBuildingBoostHandler
	private void handleBuildingBoostMessage(BuildingMessage.Boost.OutputMessage outputMessage)
	{
		if (outputMessage.updatedSFSBuilding.buildingId == (int) buildingId)
		{
			// turnOff
			turnOffTimer();

			// Show how much xp in animation
			HomeSceneController.instance.showFlyableXP(outputMessage.moreXP, myTransform, false);
		}
	}

	// instant Upgrading Building
	// BuildingHandlers - handleBuildingInstantHandler
	private void handleBuildingInstantMessage(BuildingMessage.Instant.OutputMessage outputMessage)
	{
		// An instant upgrade only shows the XP animation and leaves the timer state unchanged.
		if (outputMessage.updatedSFSBuilding.buildingId == (int) buildingId)
		{
			// Show how much xp in animation
			HomeSceneController.instance.showFlyableXP(outputMessage.moreXP, myTransform, false);
		}
	}

	// turnOff timer
	// BuildingHandlers - handleBuildingCancelHandler
	private void handleBuildingCancelMessage(BuildingMessage.Cancel.OutputMessage outputMessage)
	{
		if (outputMessage.buildingId == (int) buildingId)
		{
			turnOffTimer();
		}
	}
	#endregion

	#region Shared methods

	// check And Show
	private void checkAndShow()
	{
		// check is upgrading
		if (sfsBuilder.isUpgradeBuilding((int) buildingId))
		{
			// request get remaining
			var finishTime = sfsBuilder.getBuildingFinishTime((int) buildingId);
			requestGetRemainTime(finishTime);
		}
	}

	private void turnOffTimer()
	{
		if (timerSlider != null)
		{
			timerSlider.gameObject.SetActive(false);
		}

		allowRunTimer = false;
	}

	#endregion

	#region Get remaining time

	private void requestGetRemainTime(long endTime)
	{
		// The request id is the client's current time followed by the building id's string form,
		// so requests from different buildings made at the same instant still differ.
		requestId = GameUtils.getCurrentTimeJava() + buildingId.ToString();

		var inputMessage = OtherMessage.GetRemain.InputMessage.builder().
		    withEndTime(endTime).
		    withRequestId(requestId).
		    build();

		smartFoxConnection.sendRealMessage("get_remain_time", inputMessage, false);
	}

	private void handleGetRemainTimeMessage(OtherMessage.GetRemain.OutputMessage outputMessage)
	{
		if (outputMessage.requestId.Equals(requestId))
		{
			allowRunTimer = true;
			// For example, a remainTime of 30,000 received when the clock reads 1,000,000 gives a
			// clientEndTime of 1,030,000.
			clientEndTime = outputMessage.remainTime + GameUtils.getCurrentTimeJava();

			// The slider exists here because checkAndShow, which sends the request, runs only
			// after the slider has been spawned.
			timerSlider.gameObject.SetActive(true);
		}
	}

	#endregion

	#region Logic slider

	void Update()
	{
		if (resourceRequest != null && resourceRequest.isDone)
		{
			onTimerSliderLoaded(resourceRequest.asset as GameObject);
			resourceRequest = null;
		}

		if (allowRunTimer)
		{
			updateSlider();
		}
	}


	// Init Timer slider
	private void onTimerSliderLoaded(GameObject prefab)
	{
		GameObject spawner = UnityEngine.Object.Instantiate(prefab) as GameObject;
		spawner.name = "BuildingBuilder_" + buildingId;
		spawner.transform.SetParent(OverlayCanvasController.getIns().transform, false);
		timerSlider = spawner.GetComponent<TimerSlider>();
		spawner.SetActive(false);

		// Get remaining
		checkAndShow();
	}

	// update the slider
	private void updateSlider()
	{
		// update client remain time
		clientRemainTime = clientEndTime - GameUtils.getCurrentTimeJava();
		// When the remaining time reaches zero, the timer stops, so the finish request is sent
		// from that single frame.
		allowRunTimer = clientRemainTime > 0;

		if (!allowRunTimer)
		{
			requestFinishBuildingBuilder();
		}

		if (timerSlider != null)
		{
			// Fraction of the build that has elapsed: a defineUpTime of 60,000 with
			// clientRemainTime of 15,000 gives 0.75.
			var perTime = (float) (defineUpTime - clientRemainTime) / (float) defineUpTime;

			timerSlider.setTimer(perTime, clientRemainTime);
			// Each frame the slider follows the building's screen position and is moved to the
			// first sibling slot of the overlay canvas, which makes it draw before the other
			// children.
			timerSlider.myTransform.position = MainCamera.cam.WorldToScreenPoint(myTransform.position);
			timerSlider.myTransform.SetAsFirstSibling();
			// scale
			timerSlider.myTransform.localScale = Vector3.one / MainCamera.getIns().myCam.orthographicSize * 6.3f;
		}
	}

	// finish the upgrading
	private void requestFinishBuildingBuilder()
	{
		var inputMessage = BuildingMessage.Finish.InputMessage.builder().
		    withBuildingId((int) buildingId).
		    build();

		// sendMessageInQueue reports whether the message was accepted; if it was not, the method
		// reschedules itself after 0.5 to 2 seconds and repeats until it is accepted.
		var isPushed = smartFoxConnection.sendMessageInQueue("bf", inputMessage);
		if (!isPushed)
		{
			// Check & retry
			var randomTime = Random.Range(0.5f, 2f);
			// Invoke finds the method by its name string, so renaming requestFinishBuildingBuilder
			// would stop the retry.
			Invoke("requestFinishBuildingBuilder", randomTime);
		}
	}

	#endregion
}
