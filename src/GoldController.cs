/*
 * Shows the local player's gold as a bar and number, animating toward the new amount when gold or
 * its quota changes for the local user. updateUI computes both fractions of the quota and either
 * runs the MoveObject coroutine or, while inactive, snaps to the final values; an info popup can
 * be opened once from the icon.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using Sfs2X.Entities;
using Sfs2X.Util;

public class GoldController : RisingMonoBehaviour {
    private static GoldController instance;
    private Canvas canvas;
    public Slider slider;
    public Text text;
    public Transform icon;
    public float prevGold;
    public int gold;

    [Header("Eff show gained Gold")]
    public GameObject prefab_Gold;

	[Header("showInfo")]
	public GameObject prefabInfoPopup;
	public bool showInfo = true;
	
	private float goldQuota;

    private bool isActiveInHierarchy;
	
	void Start () {
		if (this.slider == null) {
            Debug.Log("GoldController - slider == null.");
        }
        if (this.text == null) {
            Debug.Log("GoldController - text == null.");
        }
        this.canvas = getCanvas(this.gameObject);
        if (this.isConnected) {
            addUserVariablesUpdateHandler();
            updateUI(SmartFoxConnection.getMe());
        }
    }

    void OnEnable() {
        this.isActiveInHierarchy = true;
        instance = this;
    }

    void OnDisable() {
        // Cleared before updateUI so the refresh below snaps instead of starting a coroutine on an
        // inactive object.
        this.isActiveInHierarchy = false;
        if (this.isConnected) {
            updateUI(SmartFoxConnection.getMe());
        }
    }

    public static GoldController getIns() {
        return instance;
    }
	
	protected override void handleGoldChanged(User user, int value) {
        if (user.IsItMe) {
            updateUI(user);
        }
    }

    protected override void handleGoldQuotaChanged(User user, int value) {
        if (user.IsItMe) {
            updateUI(user);
        }
	}

    public void updateUI(User user) {
        this.goldQuota = UserController.getUserGoldQuota(user);
        this.gold = UserController.getUserGold(user);
        // A quota of zero becomes one to keep the divisions below from dividing by zero.
        if (this.goldQuota == 0) {
            this.goldQuota = 1;
        }

        // E.g. prevGold 200, gold 500 and quota 1000 give f_old 0.2 and f 0.5.
        float f_old = this.prevGold / this.goldQuota;
        float f = this.gold / this.goldQuota;

        this.text.text = "" + GameUtils.formatNumber(Mathf.CeilToInt(this.prevGold));
        // prevGold takes the new amount before animating, so a change arriving mid-animation
        // starts its bar and number from the latest gold rather than from what was on screen.
        this.prevGold = this.gold;
        this.slider.value = f_old;

        // Cancels any running animation so only one coroutine drives the bar and text.
        this.StopAllCoroutines();
        if (this.isActiveInHierarchy) {
            this.StartCoroutine(MoveObject(f_old, f, 1.5f));
        }
        else {
            this.slider.normalizedValue = f;
            this.text.text = "" + GameUtils.formatNumber(this.gold);
        }
    }

    private IEnumerator MoveObject(float f_old, float f, float overTime) {

        float startTime = Time.time;
        float cur_f = f_old;

        while (Time.time < startTime + overTime) {

            this.slider.normalizedValue = Mathf.Lerp(f_old, f, (Time.time - startTime) / overTime);
            // The number tracks the bar as quota times fraction, rounded up: at fraction 0.35 with
            // quota 1000 it shows 350; the clamped slider caps it at the quota until the final
            // lines show the real gold.
            cur_f = this.goldQuota * this.slider.normalizedValue;
            this.text.text = "" + GameUtils.formatNumber(Mathf.CeilToInt(cur_f));

            yield return null;
        }

        this.slider.normalizedValue = f;
        this.text.text = "" + GameUtils.formatNumber(this.gold);
    }

	public void showInfoPopup() {
        if (this.showInfo) {
            // Nothing in this class sets showInfo back to true, so later calls do nothing unless
            // the flag is reset elsewhere.
            this.showInfo = false;
            SoundEffectController.spawn0(SoundType.Button);
			GameObject go_infoPopup = Instantiate(this.prefabInfoPopup, canvas.transform);
            GoldInfoPopUp controller = go_infoPopup.GetComponent<GoldInfoPopUp>();
            controller.setPosition(icon.position, this);
            go_infoPopup.transform.GetComponent<RectTransform>().offsetMax = Vector3.zero;
            go_infoPopup.transform.GetComponent<RectTransform>().offsetMin = Vector3.zero;
            go_infoPopup.transform.localScale = Vector3.one;
        }
    }

	/// <summary>
	/// Returns the first Canvas on the object or its ancestors; at the root with none, the null
	/// parent throws a NullReferenceException.
	/// </summary>
	private Canvas getCanvas(GameObject g) {
        if (g.GetComponent<Canvas>() != null) {
            return g.GetComponent<Canvas>();
        }
        return getCanvas(g.transform.parent.gameObject);
    }
}
