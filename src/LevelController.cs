/*
 * Shows the local player's level number and an XP fill on the icon's Image, animating level-ups
 * one level at a time. updateUI compares the level object from UserController with cachedLevel to
 * detect a level change, then schedules fill steps either as delayed coroutines while active or as
 * immediate calls while inactive. Each finished step stores percent into prevPercent and re-reads
 * cachedLevel, which is the state the next update starts from.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using Sfs2X.Core;
using Sfs2X.Entities;
using Sfs2X.Entities.Data;
using System.Collections.Generic;

public class LevelController : RisingMonoBehaviour {
    private static LevelController instance;
    public Transform anchorFlyObj;
    public Camera midCam;
    public Text text;
    public Transform icon;

    private float prevPercent;
    private float percent;
    private float quota;
    /// <summary>
    /// Null until the first fill step completes, so the first updateUI never counts as a level-up.
    /// </summary>
    private ISFSObject cachedLevel;
    [Header("Eff show gained XP")]
    public GameObject prefab_XP;

    [Header("showInfo")]
    public GameObject prefabInfoPopup;
    public bool showInfo = true;

    private Canvas canvas;

    private bool isActiveInHierarchy;

    void Start() {
        this.canvas = getCanvas(this.gameObject);
    }

    void OnEnable() {
        // The handler is registered on every enable, and OnDisable removes the
        // USER_VARIABLES_UPDATE listener, keeping the two paired per enable cycle.
        if (this.isConnected) {
            addUserVariablesUpdateHandler();
            updateUI();
        }
        this.isActiveInHierarchy = true;
        instance = this;

        if (this.text == null) {
            Debug.Log("LevelController - text == null");
        }
        if (this.icon == null) {
            Debug.Log("LevelController - circle == null");
        }
    }

    void OnDisable() {
        // Cleared before updateUI so this refresh uses the immediate MoveObject overload.
        this.isActiveInHierarchy = false;
        if (this.isConnected) {
            updateUI();
            this.sfs.RemoveEventListener(SFSEvent.USER_VARIABLES_UPDATE, this.handleUserVariablesUpdate);
        }
    }

    public static LevelController getIns() {
        return instance;
    }

    void updateUI() {
        bool isLevelUp = false;
        ISFSObject newLevel = UserController.getUserLevel(SmartFoxConnection.getMe());
        if (this.cachedLevel != null) {
            int cachedLvID = this.cachedLevel.GetInt("lv");
            int newLvID = newLevel.GetInt("lv");
            isLevelUp = !(newLvID == cachedLvID);
        }
        int nextXP = newLevel.GetInt("nextXP");
        int prevXP = newLevel.GetInt("prevXP");
        int xp = newLevel.GetInt("xp");
        this.quota = nextXP - prevXP;
        // The int XP difference divided by the float quota gives a float fraction; e.g. prevXP
        // 100, nextXP 300 and xp 150 give quota 200 and percent 0.25.
        this.percent = ((xp - prevXP) / this.quota) * 1.0f;
        if (isLevelUp) {
            GlobalService.resetUserPool(xp);
            int cachedLevelID = this.cachedLevel.GetInt("lv");
            int newLevelID = newLevel.GetInt("lv");
            if (!this.isActiveInHierarchy) {
                // First the cached level fills from prevPercent to full; a full fill makes the
                // label show the next level.
                this.MoveObject(cachedLevelID, this.prevPercent, 1.0f);
            } else {
                this.StartCoroutine(MoveObject(cachedLevelID, this.prevPercent, 1.0f, 0.75f, 0));
            }

            int delayCount = 0;

            // Each skipped level fills from 0 to 1, staggered by 0.75 seconds; going from level 3
            // to 5 gives level 3 at delay 0, level 4 at 0.75 and level 5 at 1.5.
            for (int i = cachedLevelID + 1; i < newLevelID; ++i) {
                delayCount++;
                if (!this.isActiveInHierarchy) {
                    this.MoveObject(i, 0f, 1.0f);
                }
                else {
                    this.StartCoroutine(MoveObject(i, 0f, 1.0f, 0.75f, 0.75f * delayCount));
                }
            }
            // The new level gets the next delay slot and fills only up to its own percent.
            delayCount++;
            if (!this.isActiveInHierarchy) {
                this.MoveObject(newLevelID, 0f, this.percent);
            }
            else {
                this.StartCoroutine(MoveObject(newLevelID, 0f, this.percent, 0.75f, 0.75f * delayCount));
            }

            new UserLevelUpTracking().tracking();
            TimeLevelUpTracking.tracking(newLevelID, SmartFoxConnection.serverTime);

            // Reaching level 3 additionally records a tutorial tracking step.
            if (newLevelID == 3) {
                new TrackingTutorialStep(TrackingTutorialStep.TutorialStep.Level2To3).tracking();
            }
        }
        else {
            if (!this.isActiveInHierarchy) {
                this.MoveObject(newLevel.GetInt("lv"), this.prevPercent, this.percent);
            }
            else {
                this.StartCoroutine(MoveObject(newLevel.GetInt("lv"), this.prevPercent, this.percent, 1.5f, 0f));
            }
        }
    }

    protected override void handleXpChanged(User user, int value) {
        if (user.IsItMe) {
            updateUI();
        }
    }

    /// <summary>
    /// Waits delayTime, lerps the fill over overTime, and only then sets the label, so staggered
    /// steps change the level text in order.
    /// </summary>
    private IEnumerator MoveObject(int lv, float f_old, float f, float overTime, float delayTime) {
        yield return new WaitForSeconds(delayTime);

        float startTime = Time.time;
        Image iconI = this.icon.GetComponent<Image>();

        while (Time.time < startTime + overTime) {
            iconI.fillAmount = Mathf.Lerp(f_old, f, (Time.time - startTime) / overTime);
            yield return null;
        }

        iconI.fillAmount = f;
        text.text = "" + lv;
        // A full bar means the level is finished, so the next level number is shown instead.
        if (f == 1f) {
            this.text.text = "" + (lv + 1);
        }
        // Every step, intermediate ones included, stores the current percent and the current level
        // object, so the final step leaves both matching the server state.
        this.prevPercent = percent;
        this.cachedLevel = UserController.getUserLevel(sfs.MySelf);
    }

    /// <summary>
    /// Same end state as the coroutine without animation, for use while the object is inactive.
    /// </summary>
    private void MoveObject(int lv, float f_old, float f) {
        
        Image iconI = this.icon.GetComponent<Image>();

        iconI.fillAmount = f;
        text.text = "" + lv;
        if (f == 1f) {
            this.text.text = "" + (lv + 1);
        }
        this.prevPercent = percent;
        this.cachedLevel = UserController.getUserLevel(sfs.MySelf);
    }


    public void showInfoPopup() {
        if (this.showInfo) {
            // Nothing in this class sets showInfo back to true, so the popup opens once unless the
            // flag is reset elsewhere.
            this.showInfo = false;
            SoundEffectController.spawn0(SoundType.Button);
            GameObject go_infoPopup = Instantiate(this.prefabInfoPopup, canvas.transform);
            LevelInfoPopUp controller = go_infoPopup.GetComponent<LevelInfoPopUp>();
            controller.setPosition(icon.transform.position, this);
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
