/*
 * Shows the local player's food as a bar and number, animating from the last shown amount to the
 * new one when food or its quota changes for the local user. updateUI turns both amounts into
 * fractions of the quota, then either starts the MoveObject coroutine or, while inactive, snaps to
 * the final values; prevFood carries the last fully shown amount between calls.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using Sfs2X.Entities;
using System.Collections.Generic;

public class FoodController : RisingMonoBehaviour {

    private static FoodController instance;
    public Canvas canvas;
    public Slider slider;
    public Text text;
	public Transform icon;
	public float prevFood;
	public int food;
	
	[Header("Eff show gained Gold")]
	public GameObject prefabFood;
	
	[Header("showInfo")]
	public GameObject prefabInfoPopup;
	public bool showInfo = true;
	
	[Header("Dialog")]
	public GameObject buyFoodDialog;
	
	private float foodQuota;
	
	private bool isActiveInHierarchy;

    void Start() {
        canvas = getCanvas(this.gameObject);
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
        // Cleared before updateUI so this refresh snaps to the final values, since a coroutine
        // cannot be started on an inactive object.
        this.isActiveInHierarchy = false;
        if (this.isConnected) {
            updateUI(SmartFoxConnection.getMe());
        }
    }

    public static FoodController getIns() {
        return instance;
    }

	protected override void handleFoodChanged(User user, int value) {
        if (user.IsItMe) {
            updateUI(user);
        }
    }

    protected override void handleFoodQuotaChanged(User user, int value) {
        if (user.IsItMe) {
            updateUI(user);
        }
	}

    public void updateUI(User user) {
		this.foodQuota = UserController.getUserFoodQuota(user);
		this.food = UserController.getUserFood(user);
		// A quota of zero becomes one so the divisions below cannot divide by zero.
		if (this.foodQuota == 0) {
			this.foodQuota = 1;
		}
		
		// The int food divided by the float quota gives a float fraction; e.g. prevFood 200, food
		// 500 and quota 1000 give f_old 0.2 and f 0.5.
		float f_old = this.prevFood / this.foodQuota;
		float f = this.food / this.foodQuota;
		
		this.text.text = "" + GameUtils.formatNumber(Mathf.CeilToInt(this.prevFood));
		this.slider.normalizedValue = f_old;

        // A running animation is stopped first; prevFood only advances when an animation finishes
        // or the snap path runs, so an interrupted one restarts from the older amount.
        this.StopAllCoroutines();
        if (this.isActiveInHierarchy) {
            this.StartCoroutine(MoveObject(f_old, f, 1.5f));
        }
        else {
            this.slider.normalizedValue = f;
            this.text.text = "" + GameUtils.formatNumber(this.food);
            this.prevFood = this.food;
        }
	}

    private IEnumerator MoveObject(float f_old, float f, float overTime) {

        float startTime = Time.time;
        float cur_f = f_old;

        while (Time.time < startTime + overTime) {

            // The number follows the bar as quota times its fraction, rounded up: midway in the
            // example the bar is 0.35 and shows 350. Slider clamps its value, so food above quota
            // tops out at the quota until the final lines.
            this.slider.normalizedValue = Mathf.Lerp(f_old, f, (Time.time - startTime) / overTime);
            cur_f = this.foodQuota * this.slider.normalizedValue;
            this.text.text = "" + GameUtils.formatNumber(Mathf.CeilToInt(cur_f));

            yield return null;
        }

        this.slider.normalizedValue = f;
        this.text.text = "" + GameUtils.formatNumber(this.food);
        this.prevFood = this.food;
    }
	
	public void showInfoPopup() {
        if (this.showInfo) {
            // Nothing in this class sets showInfo back to true; the popup receives this controller
            // through setPosition.
            this.showInfo = false;
            SoundEffectController.spawn0(SoundType.Button);
			GameObject go_infoPopup = Instantiate(this.prefabInfoPopup, canvas.transform);
            FoodInfoPopUp controller = go_infoPopup.GetComponent<FoodInfoPopUp>();
            controller.setPosition(icon.transform.position, this);
            go_infoPopup.transform.GetComponent<RectTransform>().offsetMax = Vector3.zero;
            go_infoPopup.transform.GetComponent<RectTransform>().offsetMin = Vector3.zero;
            go_infoPopup.transform.localScale = Vector3.one;
        }
    }

    
    public void showBuyFullFoodDialog() {
		BuyFullFoodDialog dialog = Instantiate(this.buyFoodDialog).GetComponent<BuyFullFoodDialog>();
		new SetParentJob(dialog.transform, OverlayCanvasController.getIns().transform).exe();
		
		int u_food = UserController.getUserFood(SmartFoxConnection.getMe());
        int food_quota = UserController.getUserFoodQuota(SmartFoxConnection.getMe());
		
		// Passes the food still missing to reach the quota, e.g. quota 1000 and food 700 give 300;
		// zero or negative when food is at or above quota.
		dialog.setData(food_quota - u_food);
	}

    /// <summary>
    /// Returns the first Canvas found on the object or its ancestors; one must exist, because at
    /// the root the null parent throws a NullReferenceException.
    /// </summary>
    private Canvas getCanvas(GameObject g) {
        if (g.GetComponent<Canvas>() != null) {
            return g.GetComponent<Canvas>();
        }
        return getCanvas(g.transform.parent.gameObject);
    }
}
