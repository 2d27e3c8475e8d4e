/*
 * Drives the countdown slider and the building animation for the hero-item builder. Start
 * subscribes to hero-item and remaining-time events and loads the slider prefab. Update spawns the
 * slider, and checkAndShow then asks the server for the remaining time when the builder is busy. A
 * matching reply starts a per-frame countdown that queues a heroFinish request at zero, retrying
 * after a random delay. Finish, boost and instant messages show a completion popup; finish, boost
 * and cancel also stop the timer and return the building to idle when the builder reports it is
 * available.
 */
using UnityEngine;

/// <summary>
/// Control logic slider
/// </summary>
[DisallowMultipleComponent]
public class HeroItemBuilderBehaviour : MonoBehaviour
{

	#region Caching component

	private Transform _myTransform;

	#endregion

	#region Variables

	private string requestId;
	private long clientEndTime;
	private bool allowRunTimer = false;
	private long clientRemainTime;// ms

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

	/// <summary>
	/// This must be assigned before checkAndShow or turnOffTimer runs, because both call its
	/// animation methods.
	/// </summary>
	public Building building { get; set; }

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
		// Total evolve time of the item currently in the hero builder, read from master data by
		// heroItemId.
		get
		{
			// heroItem id
			var id = sfsBuilder.heroItemId;

			return MasterDataController.instance.heroItemDatas[id].evolTime;
		}
	}

	#endregion

	#region Override Unity methods

	private void Start()
	{
		smartFoxConnection.sfsHeroItemUpgradeHandler.AddListener(handleHeroItemUpgradeMessage);
		smartFoxConnection.sfsHeroItemFinishHandler.AddListener(handleHeroItemFinishMessage);
		smartFoxConnection.sfsHeroItemBoostHandler.AddListener(handleHeroItemBoostMessage);
		smartFoxConnection.sfsHeroItemInstantHandler.AddListener(handleHeroItemInstantMessage);
		smartFoxConnection.sfsHeroItemCancelHandler.AddListener(handleHeroItemCancelMessage);
		smartFoxConnection.sfsOtherGetRemainHandler.AddListener(handleGetRemainTimeMessage);

		resourceRequest = Resources.LoadAsync("Prefabs/Buildings/Slider/Slider");
	}

	private void OnDestroy()
	{
		smartFoxConnection.sfsHeroItemUpgradeHandler.RemoveListener(handleHeroItemUpgradeMessage);
		smartFoxConnection.sfsHeroItemFinishHandler.RemoveListener(handleHeroItemFinishMessage);
		smartFoxConnection.sfsHeroItemBoostHandler.RemoveListener(handleHeroItemBoostMessage);
		smartFoxConnection.sfsHeroItemInstantHandler.RemoveListener(handleHeroItemInstantMessage);
		smartFoxConnection.sfsHeroItemCancelHandler.RemoveListener(handleHeroItemCancelMessage);
		smartFoxConnection.sfsOtherGetRemainHandler.RemoveListener(handleGetRemainTimeMessage);
	}

	#endregion

	#region Handle message from Server

	private void handleHeroItemUpgradeMessage(HeroMessage.Upgrade.OutputMessage outputMessage)
	{
		// No id filter is applied, so every hero-item upgrade message refreshes the timer once the
		// slider exists.
		if (timerSlider != null)
		{
			// show
			checkAndShow();
		}
	}

	private void handleHeroItemFinishMessage(HeroMessage.Finish.OutputMessage outputMessage)
	{
		// The timer stops only if the builder reports it is free; the completion popup is shown in
		// both cases.
		if (sfsBuilder.isHeroBuilderAvailable)
		{
			// turnOff
			turnOffTimer();
		}

		// Show popup and animation
		new UpgradeUnitCompleteNotifycationAdapter(outputMessage.updatedCollapseItemId).show();
	}

	private void handleHeroItemBoostMessage(HeroMessage.Boost.OutputMessage outputMessage)
	{
		// Boost successful
		if (sfsBuilder.isHeroBuilderAvailable)
		{
			// turnOff
			turnOffTimer();
		}

		// Show popup and animation
		new UpgradeUnitCompleteNotifycationAdapter(outputMessage.updatedCollapseItemId).show();
	}

	/// <summary>
	/// An instant completion only shows the popup; the timer and animation stay as they are.
	/// </summary>
	private void handleHeroItemInstantMessage(HeroMessage.Instant.OutputMessage outputMessage)
	{
		// Show popup and animation
		new UpgradeUnitCompleteNotifycationAdapter(outputMessage.updatedCollapseItemId).show();
	}

	private void handleHeroItemCancelMessage(HeroMessage.Cancel.OutputMessage outputMessage)
	{
		if (sfsBuilder.isHeroBuilderAvailable)
		{
			// turnOff
			turnOffTimer();
		}
	}

	#endregion

	#region Shared methods

	// check And Show
	private void checkAndShow()
	{
		// check is upgrading
		if (sfsBuilder.isHeroBuilderBusy)
		{
			// request get remaining
			var finishTime = sfsBuilder.hero_finish_time;
			// The slider becomes visible only when the remaining-time reply arrives, while the
			// upgrading animation starts at once.
			requestGetRemainTime(finishTime);

			// building to upgrading
			building.playAnimUpgrading();
		}
	}

	private void turnOffTimer()
	{
		if (timerSlider != null)
		{
			timerSlider.gameObject.SetActive(false);
		}

		allowRunTimer = false;

		// Play back to idle
		building.playAnimIdle();
	}

	#endregion


	#region Get remaining time

	private void requestGetRemainTime(long endTime)
	{
		// The request id is the client's current time followed by "11"; replies are matched
		// against it because other components receive remaining-time replies on the same event.
		requestId = GameUtils.getCurrentTimeJava() + 11.ToString();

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
			// For example, a remainTime of 45,000 received at clock 2,000,000 gives a
			// clientEndTime of 2,045,000.
			clientEndTime = outputMessage.remainTime + GameUtils.getCurrentTimeJava();

			// checkAndShow runs only after the slider has been spawned, so the slider exists by
			// the time a matching reply arrives.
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
		allowRunTimer = clientRemainTime > 0;

		if (!allowRunTimer)
		{
			requestFinishHeroItemBuilder();
		}

		if (timerSlider != null)
		{
			// A defineUpTime of 120,000 with 90,000 remaining gives a progress value of 0.25.
			var perTime = (float) (defineUpTime - clientRemainTime) / (float) defineUpTime;
			timerSlider.setTimer(perTime, clientRemainTime);
			timerSlider.myTransform.position = MainCamera.cam.WorldToScreenPoint(myTransform.position);
			timerSlider.myTransform.SetAsFirstSibling();
			// scale
			timerSlider.myTransform.localScale = Vector3.one / MainCamera.getIns().myCam.orthographicSize * 6.3f;
		}
	}

	// finish the upgrading
	private void requestFinishHeroItemBuilder()
	{
		var inputMessage = HeroMessage.Finish.InputMessage.builder().build();
		// The finish message carries no fields; it is queued, and when the queue refuses it the
		// method retries itself by name after 0.5 to 2 seconds.
		var isPushed = smartFoxConnection.sendMessageInQueue("heroFinish", inputMessage);

		if (!isPushed)
		{
			// Check & retry
			var randomTime = Random.Range(0.5f, 2f);
			Invoke("requestFinishHeroItemBuilder", randomTime);
		}
	}

	#endregion
}
