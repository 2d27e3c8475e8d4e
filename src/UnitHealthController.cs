/*
 * Draws a unit's health bar. showHealth sets the foreground bar at once to a fraction taken from
 * the damage barrier when it is positive, otherwise from HP. UpdateMe, called each frame by its
 * owner, keeps the bar at the unit's health point and shrinks a second trailing bar toward that
 * fraction, which shows the loss.
 */
using UnityEngine;
using UnityEngine.UI;

public class UnitHealthController : MonoBehaviour {
	
    [Header("Health progress bar. Assign it from inspector.")]
    public GameObject healthProgress;

    [Header("Sử dụng làm effect mất máu.")]
    public GameObject healthAnimProgress;

    [Header("Health group. Used for on/off")]
    public GameObject healthGroup;

    [Header("Health percent.")]
    public float healthPercent;

    [Header("Auto assign in code. Showing for debug only.")]
    public UnitV2 unit;
    Transform healthAnimProgressTransform;

    public Transform myTransform;

    [Header("Show health bar cooldown. Default = 2f")]
    public float showCooldownTime = 2f;

    /// <summary>
    /// Reused for positioning; z stays 0, so the bar sits on the z = 0 plane.
    /// </summary>
    Vector3 tempPoint = new Vector3(0f, 0f, 0f);
    Vector3 minus = new Vector3(0.005f, 0, 0);

    void Start(){
        if(healthProgress ==  null){
            Debug.LogError("UnitHealthController - this.healthProgress == null. this: " + this);
        }

        if(healthGroup == null){
            Debug.LogError("UnitHealthController - this.healthGroup == null. this: " + this);
        }
    }

    //Update, just to move this health bar.
    public void UpdateMe() {
        // Only x and y follow the unit's healthPoint.
        if (this.myTransform != null && this.unit != null) {
            tempPoint.x = unit.healthPoint.position.x;
            tempPoint.y = unit.healthPoint.position.y;
            myTransform.position = tempPoint;
        }

        if(healthAnimProgressTransform!=null){
            // The trailing bar only shrinks, by 0.005 per call: going from 0.8 to 0.5 takes 60
            // calls, and it never grows back on healing.
            if(healthAnimProgressTransform.localScale.x > healthPercent){
                healthAnimProgressTransform.localScale -= minus;
                healthAnimProgressTransform.localScale = healthAnimProgressTransform.localScale;
            }
        }
    }

    public void showHealth() {
        if (this.unit.isNotDie()) {
            // A positive damage barrier takes precedence, so the bar shows the barrier's share
            // while one remains.
            if (this.unit.getCurrentDamageBarrier() > 0) {
                this.healthPercent = unit.getCurrentDamageBarrier() / unit.maxDamageBarrier;
            }
            else
            {
                this.healthPercent = unit.getHP() / unit.initHealth;
            }  
            this.showHealth(this.healthPercent);
        }
    }

    public void showHealth(float value) {
        if (this.unit.isNotDie()) {
            // The trailing bar's transform is cached on the first showHealth, so UpdateMe does not
            // animate it before then.
            if (healthAnimProgressTransform == null) {
                if (healthAnimProgress != null) {
                    healthAnimProgressTransform = healthAnimProgress.transform;
                }
            }
            // Values outside 0 to 1 show an empty bar: 1.2 draws a scale of 0, not a full bar.
            if (value >= 0 && value <= 1f) {
                healthProgress.transform.localScale = new Vector3(value, 1, 1);
            }
            else {
                healthProgress.transform.localScale = new Vector3(0, 1, 1);
            }

            healthGroup.SetActive(true);
        }
    }

    public void forceHideHealthBar() {
        this.healthGroup.SetActive(false);
    }

}
