using UnityEngine;
using Sfs2X;
using Sfs2X.Core;
using Sfs2X.Entities;
using Sfs2X.Entities.Data;
using Sfs2X.Requests;
using Sfs2X.Logging;

public class Building : RisingMonoBehaviour, UnityEngine.EventSystems.IPointerClickHandler
{
	public int level;
	public int type;
	public int id;
	public Animator animator;
	[HideInInspector]
	public TimerSlider slider;
	[SerializeField]
	public BuildingV2 buildingV2;

	[Header("Cac bien luu tru de cache")]
	public Transform myTransform;
	public Transform LandAnchor;
	public Transform MenuAnchor;
	public Transform UpgradePanel;

	// Hieu ung loading dung lai ung voi building o state tiep theo
	public Transform effLoading;

	// Bay hieu ung tang vang, thuc an, dien an tu UI
	public Transform EffectFly;

	// ************************** Methods ******************

	[HideInInspector]
	public HomeSceneController controller{
		get{
			return HomeSceneController.instance;
		}
	}

	protected virtual void Start()
	{}

    protected virtual void OnEnable()
    {
        // Resyncs the animation with buildingV2 state on every re-enable; buildingV2 must already
        // be assigned here.
        setIdle();
    }

	protected virtual void OnDisable()
	{}

	protected override void OnDestroy ()
	{
		base.OnDestroy ();
		// The slider is spawned as its own object, so it is destroyed along with the building.
		if (slider != null) {
			GameObject.Destroy (slider.gameObject);
		}

		// The controller may already be gone during teardown, so it is checked before the
		// selection comparison.
		if (HomeSceneController.instance == null) {
		} else if (this == HomeSceneController.instance.selectedGameObject) {
			HomeSceneController.instance.unSelectedGameObject ();
		}
	}

	protected virtual void playAnim(string state)
	{
		if (animator != null) {
			animator.Play (state);
		}
	}

	// Ham set cac thuoc tinh cho building
	public virtual void setSFSOject(Sfs2X.Entities.Data.ISFSObject o)
	{
		id     = o.GetInt("bi");
		level  = o.GetInt("bl");
		// type is looked up from id, not read from the object.
		type   = BuildingManager.getBuildingType (id);
	}

	public void punch()
	{
		playAnim ("Punched");
	}

	// Ham dung cho ben edit interface
	public virtual void setSelected(bool val)
	{
		if (val) {
			playAnim ("Selecting");
		} else {
			setIdle();
		}
	}

	// Ham dung cho ben edit interface
	public virtual void setIdle()
	{
		if (buildingV2.buildingState == BuildingState.UpgradingBuilding) {
			playAnimUpgrading ();
		} else {
			playAnim("Idle");
		}
	}

	public void playAnimUpgrading()
	{
		playAnim ("Upgrading");
	}

	public void showBarProgress(long finishTime)
	{
		TimerType timerType;
		// Any state not listed here, including UpgradingBuilding, uses BuildingTimer.
		if (buildingV2.buildingState == BuildingState.UpgradingUnit) {
			timerType = TimerType.UnitTimer;
		} else if (buildingV2.buildingState == BuildingState.UpgradingSpell) {
			timerType = TimerType.SpellTimer;
		} else if (buildingV2.buildingState == BuildingState.UpgradingHero) {
			timerType = TimerType.HeroTimer;
		} else if (buildingV2.buildingState == BuildingState.SummoningRune) {
			timerType = TimerType.SummonRuneTimer;
		} else if (buildingV2.buildingState == BuildingState.ReinforcingUnit) {
			timerType = TimerType.ReinforceUnitTimer;
		} else {
			timerType = TimerType.BuildingTimer;
		}
		slider = TimerSlider.spawn ();
		slider.startTimer (finishTime, id, buildingV2, timerType);
	}

	// Ham Anim nang cap thanh cong
	public virtual void upgradedProcessing()
	{
		playAnim ("Upgraded");
	}

	// Hien thi trang thai co the nang cap hay khong
	public void updateUpgradable()
	{
		// At level 0 the panel is neither shown nor hidden.
		if (level > 0 && UpgradePanel != null) {
			UpgradePanel.gameObject.SetActive(BuildingManager.upgradable(id, level));
		}
	}

	// Tat bong bong khi building chua xay
	public void hideBalloon()
	{
		if (level == 0) {
			// Needs a child named "Balloon" under myTransform.
			myTransform.Find("Balloon").gameObject.SetActive(false);
		}
	}

	public void stopTimer()
	{
		if (slider != null) {
			slider.cancel ();
		}
	}

	public void showFXLoading(float delay = 0f)
	{
		if (effLoading != null) {
			effLoading.gameObject.SetActive (true);
			if (delay > 0f) {
				// Invoke goes by method name, so renaming turnOffFXLoading breaks this without a
				// compile error. With delay 0, the effect stays on.
				this.Invoke ("turnOffFXLoading", delay);
			}
		}
	}

	public void turnOffFXLoading()
	{
		effLoading.gameObject.SetActive (false);
	}

	public void showBoxCollider(bool enable) {
		GetComponent<BoxCollider2D>().enabled=enable;
	}

	public virtual void OnPointerClick (UnityEngine.EventSystems.PointerEventData eventData)
	{
		SoundEffectController.spawn0 (SoundType.Building_Button, false);

		// setSelected is virtual, so subclasses play their own selected animation here.
		setSelected(true);
		controller.unSelectedGameObject ();
		onClick.Invoke ();
	}

	// Tap listeners of the newer home code (the *HomeBehaviour of this building)
	public UnityEngine.Events.UnityEvent onClick = new UnityEngine.Events.UnityEvent ();

	// Builder timers of the newer home code are added under this anchor
	public Transform builderAnchor;

	public BoxCollider2D boxCollider2D {
		get { return GetComponent<BoxCollider2D>(); }
	}

	public void showUpgradableIcon(bool enable)
	{
		if (UpgradePanel != null) {
			UpgradePanel.gameObject.SetActive (enable);
		}
	}

	public void playAnimIdle()
	{
		playAnim ("Idle");
	}

	public void playAnimSelect()
	{
		playAnim ("Selecting");
	}

	public void playAnimUpgradingAndSelecting()
	{
		playAnim ("UpgradingNSelecting");
	}

	public void playAnimPunch()
	{
		punch ();
	}

	// The loading effect after a change is sent; a delay of 0 keeps it on until the reply
	public void playLoadingAnim(float delay = 1f)
	{
		showFXLoading (delay);
	}
}
