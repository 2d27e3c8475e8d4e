using UnityEngine;

/// <summary>
/// Shows a countdown slider over a statue while the rune builder summons its class of rune (1 for
/// statue 102, 2 for 101); when it runs out the rune is deployed ("runeDeploy").
/// </summary>
[DisallowMultipleComponent]
public class RuneBuilderBehaviour : MonoBehaviour
{
	public int buildingId;
	string requestId;
	long clientEndTime;
	bool allowRunTimer;
	ResourceRequest resourceRequest;
	TimerSlider timerSlider;

	SmartFoxConnection smartFoxConnection { get { return SmartFoxConnection.getIns(); } }
	SFSBuilder sfsBuilder { get { return smartFoxConnection.userBuilder; } }
	bool isSummoning { get { return sfsBuilder.isRuneBuilderBusy && sfsBuilder.rune_class == (buildingId == (int)BuildingId.IdNormalStatue ? 1 : 2); } }

	void Start() {
		smartFoxConnection.sfsOtherGetRemainHandler.AddListener(handleGetRemainTimeMessage);
		resourceRequest = Resources.LoadAsync("Prefabs/Buildings/Slider/Slider");
	}

	void OnDestroy() {
		smartFoxConnection.sfsOtherGetRemainHandler.RemoveListener(handleGetRemainTimeMessage);
	}

	void Update() {
		if (resourceRequest != null && resourceRequest.isDone) {
			GameObject go = Instantiate(resourceRequest.asset as GameObject);
			go.name = "RuneBuilder";
			go.transform.SetParent(OverlayCanvasController.getIns().transform, false);
			timerSlider = go.GetComponent<TimerSlider>();
			go.SetActive(false);
			resourceRequest = null;
		}
		if (timerSlider == null) {
			return;
		}
		// There is no rune event: every reply carrying "queues" replaces the builder, so a summon,
		// boost, cancel or deploy shows here on the next frame.
		if (!isSummoning) {
			requestId = null;
			allowRunTimer = false;
			timerSlider.gameObject.SetActive(false);
		} else if (requestId == null) {
			requestGetRemainTime(sfsBuilder.rune_finish_time);
		}
		if (allowRunTimer) {
			updateSlider();
		}
	}

	void requestGetRemainTime(long endTime) {
		requestId = GameUtils.getCurrentTimeJava() + "r" + buildingId;
		OtherMessage.GetRemain.InputMessage inputMessage = OtherMessage.GetRemain.InputMessage.builder()
			.withEndTime(endTime)
			.withRequestId(requestId)
			.build();
		smartFoxConnection.sendRealMessage("get_remain_time", inputMessage, false);
	}

	void handleGetRemainTimeMessage(OtherMessage.GetRemain.OutputMessage outputMessage) {
		if (outputMessage.requestId.Equals(requestId)) {
			allowRunTimer = true;
			clientEndTime = outputMessage.remainTime + GameUtils.getCurrentTimeJava();
			timerSlider.gameObject.SetActive(true);
		}
	}

	/// <summary>
	/// The deploy is sent once; requestId stays set until the reply frees the builder.
	/// </summary>
	void updateSlider() {
		long clientRemainTime = clientEndTime - GameUtils.getCurrentTimeJava();
		allowRunTimer = clientRemainTime > 0;
		if (!allowRunTimer) {
			GlobalService.runeDeploy(buildingId);
		}
		float buildTime = MasterDataController.instance.runeDatas[sfsBuilder.rune_type].buildTime;
		timerSlider.setTimer(1f - clientRemainTime / buildTime, clientRemainTime);
		timerSlider.myTransform.position = MainCamera.cam.WorldToScreenPoint(transform.position);
		timerSlider.myTransform.SetAsFirstSibling();
		timerSlider.myTransform.localScale = Vector3.one / MainCamera.getIns().myCam.orthographicSize * 6.3f;
	}
}
