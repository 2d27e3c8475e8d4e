/*
 * Drives the battle cameras for each turn. At turn start it picks one unit per side and tweens
 * that side's control transform to it. When every started tween finishes, it tells the turn
 * controller to start the turn and, in melee turns, parents the controls to their focus units.
 * LateUpdate copies each control's x onto its camera every frame, so a camera follows whatever its
 * control is parented to: a unit, a projectile or nothing. Unit deaths, skill loss and projectile
 * add and remove re-target the controls, while UpdatePosition switches between split screen, one
 * full-screen camera and the main camera.
 */
using System.Collections.Generic;
using UnityEngine;


public class BattleCameraController : MonoBehaviour {

    /// <summary>
    /// Resolved through the turn controller's static getter on each access, so nothing is cached
    /// here.
    /// </summary>
    BattleTurnController battleController { get { return BattleTurnController.getIns(); } }

    [Header("Camera objects")]
    // hai camera camera trái / phải.
    public Camera leftCamera;
    public Camera rightCamera;
    public Camera mainCamera;

    [Header("Camera transform")]
    // transform của 2 camera.
    public Transform leftCameraTransform;
    public Transform rightCameraTransform;
    public Transform mainCameraTransform;

    [Header("control object")]
    // transform over 2 camera.
    public Transform leftControlTransform;
    public Transform rightControlTransform;

    // lưu xem camera đang gắn với Unit nào.
    UnitV2 leftFocusUnit;
    UnitV2 rightFocusUnit;

    // lưu xem camera nào đang focus projectile.
    public Projectile leftFocusProjectile;
    public Projectile rightFocusProjectile;

    // vùng hiển thị của camera trên màn hình.
    Rect fullScreen = new Rect(0, 0, 1, 1);
    /// <summary>
    /// Viewport rects in normalized coordinates: the left half starts at x 0 and the right half at
    /// x 0.5, each half the screen wide.
    /// </summary>
    Rect leftScreen = new Rect(0, 0, 0.5f, 1);
    Rect rightScreen = new Rect(0.5f, 0, 0.5f, 1);

    /// <summary>
    /// Start x of the left and right control and camera pairs, 20 units apart; UpdatePosition also
    /// uses them as thresholds for switching the screen layout.
    /// </summary>
    Vector3 leftCenter = new Vector3(-10, 0, -2);
    Vector3 rightCenter = new Vector3(10,0,-2);

    /// <summary>
    /// Shared scratch vector: fixCameraMove and the reset methods overwrite only x, so every camera
    /// they place gets y 0 and z -2.
    /// </summary>
    Vector3 currentPosition = new Vector3(0,0,-2);
    
    // xem khi nào thì task move camera kết thúc.
    int movingCamera = 0;
    
    /// <summary>
    /// Used for optimize
    /// </summary>
    /// <returns></returns>
    public static BattleCameraController getIns() {
        return BattleTurnController.getIns().battleCameraController;
    }

    /// <summary>
    /// Picks the unit a side's camera follows from that side's current attackers. In a building
    /// turn it takes the first tower, and if there is none, outFocus keeps its previous value.
    /// Otherwise more than 10 attackers gives index 5 (12 units -&gt; the sixth), 1 to 10 gives the
    /// first, and none clears the focus.
    /// </summary>
    private void findFocusUnit(UnitSide cameraSide, ref UnitV2 outFocus) {
        List<UnitV2> currentATK = cameraSide == UnitSide.Left ? battleController.currentLeftATKUnits : battleController.currentRightATKUnits;
        
        // Nếu là turn đánh gate thì tìm thằng tháp.
        if ( battleController.currentTurn.armyType == ArmyType.Building) {
            for(int i = 0; i < currentATK.Count; ++i) {
                if ( currentATK[i].isTower() ) {
                    outFocus = currentATK[i];
                    break;
                }
            }
        } 
        // Melee turn.
        else {
            if (currentATK.Count > 10) {
                outFocus = currentATK[5];
            } else if (currentATK.Count > 0) {
                outFocus = currentATK[0];
            } else {
                outFocus = null;
            }
        }
        
    }
    
    /// <summary>
    /// Shows the main camera at x 0 and hides both side cameras and the split divider.
    /// </summary>
    public void prepareForNewTurn() {
        currentPosition.x = 0;
        mainCameraTransform.position = currentPosition;
        mainCamera.gameObject.SetActive(true);
        leftCamera.gameObject.SetActive(false);
        rightCamera.gameObject.SetActive(false);
        CameraDevide.disable();
    }

    /// <summary>
    /// Nhả camera.
    /// </summary>
    public void notifyTurn() {
        // Reset before the branches, so a turn with no attackers on either side leaves no layout
        // switch armed and no pending tween count.
        allowChangeLeftCameraToFullScreen = false;
        allowChangeCameraRect = false;
        movingCamera = 0;

        leftFocusProjectile = null;
        rightFocusProjectile = null;

        // chạy cùng turn thì chỉnh nửa nửa.
        if ( battleController.currentLeftATKUnits.Count > 0 &&
            battleController.currentRightATKUnits.Count > 0) {
            // Two tween callbacks are expected, one per side; moveToCurrentATKComplete starts the
            // turn when this count reaches zero.
            movingCamera = 2;

            CameraDevide.enable();
            leftCamera.gameObject.SetActive(true);
            rightCamera.gameObject.SetActive(true);

            leftCameraTransform.position = leftCenter;
            rightCameraTransform.position = rightCenter;

            leftCamera.rect = leftScreen;
            rightCamera.rect = rightScreen;

            // Only the split layout arms UpdatePosition's checks for collapsing or swapping the
            // halves.
            allowChangeLeftCameraToFullScreen = true;
            allowChangeCameraRect = true;

        } else if ( battleController.currentLeftATKUnits.Count > 0) {
            // One tween is expected, for the only side that has attackers.
            movingCamera = 1;

            CameraDevide.disable();
            leftCamera.gameObject.SetActive(true);
            rightCamera.gameObject.SetActive(false);
            leftCamera.rect = fullScreen;

        } else if ( battleController.currentRightATKUnits.Count > 0) {
            movingCamera = 1;

            CameraDevide.disable();
            leftCamera.gameObject.SetActive(false);
            rightCamera.gameObject.SetActive(true);
            rightCamera.rect = fullScreen;
        }

        // Controls are detached and put back at the side centres, so each tween starts from a
        // known x whatever the control followed last turn.
        leftControlTransform.parent = null;
        leftControlTransform.position = leftCenter;
        rightControlTransform.parent = null;
        rightControlTransform.position = rightCenter;
        mainCamera.gameObject.SetActive(false);

        // Tìm nhân vật sẽ dán vào camera.
        findFocusUnit(UnitSide.Left, ref leftFocusUnit);
        findFocusUnit(UnitSide.Right, ref rightFocusUnit);

        // bắt đầu move camera.
        moveToFocusUnit(leftControlTransform, leftFocusUnit);
        moveToFocusUnit(rightControlTransform, rightFocusUnit);
    }

    /// <summary>
    /// Tweens only the control's x, linearly at 30 units per second, so a longer distance takes
    /// longer. iTween calls moveToCurrentATKComplete on this object by its name, so that name must
    /// stay in step with the method.
    /// </summary>
    private void moveToFocusUnit(Transform camControlTransform, UnitV2 unit) {
        if ( unit != null ) {
            iTween.MoveTo(camControlTransform.gameObject, iTween.Hash("x", unit.myTransform.position.x,
                "speed", 30f,
                "easetype", iTween.EaseType.linear,
                "oncompletetarget", this.gameObject,
                "oncomplete", "moveToCurrentATKComplete"));
        }
    }

    /// <summary>
    /// Runs once per finished tween. When the last one ends, it starts the turn and, in melee turns
    /// only, parents each control to its focus unit so that LateUpdate keeps the camera on it.
    /// </summary>
    private void moveToCurrentATKComplete() {
        movingCamera--;

        // move xong vo task chay.
        if ( movingCamera == 0) {
            battleController.startTurnAfterCameraMove();

            // chỉ đặt parent / nested theo melee turn.
            if (battleController.currentTurn.isMeleeTurn()) {
                leftControlTransform.parent = (leftFocusUnit == null) ? null : leftFocusUnit.myTransform;
                rightControlTransform.parent = (rightFocusUnit == null) ? null : rightFocusUnit.myTransform;
            }
        }
    }

    // kiểm tra cho đúng focus camera.
    public void battleNotifyUnitDie(UnitV2 deathUnit) {
        // Any side other than Left is handled by the right camera.
        if ( deathUnit.unitSide == UnitSide.Left) {
            handleLostFocusUnit(deathUnit, leftControlTransform, ref leftFocusUnit);
        } else {
            handleLostFocusUnit(deathUnit, rightControlTransform, ref rightFocusUnit);
        }
    }

    // Kiểm tra cho đúng focus camera.
    public void battleNotifyUnitOutOfSkill(UnitV2 outOfSkillUnit) {
        if ( outOfSkillUnit.unitSide == UnitSide.Left) {
            handleLostFocusUnit(outOfSkillUnit, leftControlTransform, ref leftFocusUnit);
        } else {
            handleLostFocusUnit(outOfSkillUnit, rightControlTransform, ref rightFocusUnit);
        }
    }

    /// <summary>
    /// Xử lý trường hợp không có focus unit.
    /// </summary>
    /// <param name="lostUnit"></param>
    /// <param name="camControl"></param>
    /// <param name="camFocus"></param>
    private void handleLostFocusUnit(UnitV2 lostUnit, Transform camControl, ref UnitV2 camFocus) {
        // Acts only in melee turns and only when the lost unit is the one the camera follows. The
        // replacement comes from the side's current attackers, so if the lost unit is still in
        // that list it can be chosen again.
        if ( battleController.currentTurn.isMeleeTurn() ) {

            // Unit chết là focus unit.
            // Phải chuyển sang unit khác. 
            // reset focus trong khi chạy.
            if ( lostUnit == camFocus ) {
                // tìm unit khác focus.
                findFocusUnit(lostUnit.unitSide, ref camFocus);

                // đặt camera tham chiếu tới unit vừa tìm được.
                if ( camFocus != null ) {
                    // Parenting the control makes the camera follow the new unit through
                    // LateUpdate.
                    camControl.parent = camFocus.myTransform;
                } else {
                    // ko vào trường hợp này được.
                    camControl.parent = null;
                }

                // When one side runs out of attackers, the other side's camera takes the full
                // screen and the divider is hidden; when both are empty nothing changes.
                bool isLeftATKNull = battleController.currentLeftATKUnits.Count == 0;
                bool isRightATKNull = battleController.currentRightATKUnits.Count == 0;

                // thấy trên battle trận tiếp theo vẫn đánh.
                if ( isRightATKNull && isLeftATKNull ) {
                }
                // nếu trong trường hợp có thằng null cho chạy 1 bên trái hoặc phải.
                else if ( isLeftATKNull ) {
                    leftCamera.gameObject.SetActive(false);
                    rightCamera.rect = fullScreen;
                    rightCamera.gameObject.SetActive(true);
                    mainCamera.gameObject.SetActive(false);
                    CameraDevide.disable();
                } else if ( isRightATKNull ) {
                    rightCamera.gameObject.SetActive(false);
                    leftCamera.rect = fullScreen;
                    leftCamera.gameObject.SetActive(true);
                    mainCamera.gameObject.SetActive(false);
                    CameraDevide.disable();
                }
            }
        }
    }

    /// <summary>
    /// Both flags are set only by the split layout in notifyTurn and are cleared after firing, so
    /// each switch happens at most once per turn.
    /// </summary>
    bool allowChangeCameraRect = false;
    bool allowChangeLeftCameraToFullScreen = false;
    /// <summary>
    /// Called from outside this class. Once the left camera moves right of its start x (-10), the
    /// view collapses to the main camera. Separately, once the cameras cross (left past x 10 or
    /// right past x -10), either the halves swap or the side still attacking gets the full screen.
    /// </summary>
    public void UpdatePosition() {

        if ( allowChangeLeftCameraToFullScreen ) {
            if ( leftCameraTransform.position.x > leftCenter.x ) {
                CameraDevide.disable();
                allowChangeLeftCameraToFullScreen = false;
                mainCamera.gameObject.SetActive(true);
                leftCamera.gameObject.SetActive(false);
                rightCamera.gameObject.SetActive(false);

            }
        }

        if ( allowChangeCameraRect ) {
            // Example: with the left camera at x 12 and both sides attacking, the left camera is
            // drawn in the right half and the right camera in the left half.
            if ( leftCameraTransform.position.x > rightCenter.x || rightCameraTransform.position.x < leftCenter.x ) {
                // lần đầu tiên vào trường hợp này / là lúc chuyển turn.
                if ( battleController.currentRightATKUnits.Count > 0 &&
                    battleController.currentLeftATKUnits.Count > 0 ) {
                    CameraDevide.enable();

                    leftCamera.rect = rightScreen;
                    rightCamera.rect = leftScreen;

                    rightCamera.gameObject.SetActive(true);
                    leftCamera.gameObject.SetActive(true);
                    mainCamera.gameObject.SetActive(false);

                } else if ( battleController.currentRightATKUnits.Count > 0) {
                    CameraDevide.disable();
                    rightCamera.gameObject.SetActive(true);
                    rightCamera.rect = fullScreen;
                    leftCamera.gameObject.SetActive(false);

                } else if ( battleController.currentLeftATKUnits.Count > 0) {
                    CameraDevide.disable();
                    rightCamera.gameObject.SetActive(false);
                    leftCamera.gameObject.SetActive(true);
                    leftCamera.rect = fullScreen;
                }

                allowChangeCameraRect = false;
            }
        }
    }

    /// <summary>
    /// Routes a new projectile to its shooter's side; each camera follows at most one projectile at
    /// a time.
    /// </summary>
    public void battleAddProjectile(Projectile projectile) {
        if ( projectile.fromSide == UnitSide.Left ) {
            followProjectile(projectile, leftControlTransform, ref leftFocusProjectile);
        } else {
            followProjectile(projectile, rightControlTransform, ref rightFocusProjectile);
        }
    }

    /// <summary>
    /// Does nothing while cFocus is set, so later projectiles from the same side are ignored until
    /// the followed one is removed.
    /// </summary>
    private void followProjectile(Projectile p, Transform controlTran, ref Projectile cFocus) {
        if ( cFocus == null ) {
            controlTran.parent = p.myTransform;
            cFocus = p;
        }
    }

    /// <summary>
    /// When the followed projectile goes, the control moves to the first remaining projectile from
    /// that side in the turn controller's list. If p is still in that list, it can be picked again.
    /// Failing that, it moves to the focus unit in melee turns, or is left unparented.
    /// </summary>
    private void defollowProjectile(Projectile p, Transform controlTran, ref Projectile cFocus) {
        if ( p == cFocus ) {
            findNextFocusProjectile(p.fromSide, ref cFocus);

            if ( cFocus != null ) {
                controlTran.parent = cFocus.myTransform;
            } else {
                // Không còn projectile: quay lại unit đang focus (chỉ melee turn).
                UnitV2 focusUnit = p.fromSide == UnitSide.Left ? leftFocusUnit : rightFocusUnit;
                controlTran.parent = (battleController.currentTurn.isMeleeTurn() && focusUnit != null) ? focusUnit.myTransform : null;
            }
        }
    }

    /// <summary>
    /// Scans in list order and sets fp to null when no projectile from that side remains.
    /// </summary>
    private void findNextFocusProjectile(UnitSide side, ref Projectile fp) {
        for ( int i = 0; i < battleController.projectileList.Count; ++i ) {
            if ( battleController.projectileList[i].fromSide == side ) {
                fp = battleController.projectileList[i];
                return;
            }
        }
        fp = null;
    }

    public void battleRemoveProjectile(Projectile p) {
        if ( p.fromSide == UnitSide.Left ) {
            defollowProjectile(p, leftControlTransform, ref leftFocusProjectile);
        } else {
            defollowProjectile(p, rightControlTransform, ref rightFocusProjectile);
        }
    }
    
    /// <summary>
    /// Clears every focus and layout flag, hides the side cameras and divider, detaches both
    /// controls and returns the main camera to x 0.
    /// </summary>
    public void onBattleEnd() {
        allowChangeLeftCameraToFullScreen = false;
        allowChangeCameraRect = false;

        leftFocusProjectile = null;
        rightFocusProjectile = null;
        leftFocusUnit = null;
        rightFocusUnit = null;

        mainCamera.gameObject.SetActive(true);
        leftCamera.gameObject.SetActive(false);
        rightCamera.gameObject.SetActive(false);

        leftControlTransform.parent = null;
        rightControlTransform.parent = null;

        currentPosition.x = 0;
        mainCameraTransform.position = currentPosition;

        CameraDevide.disable();
    }
    
    /// <summary>
    /// Update vị trí trên end frame.
    /// </summary>
    private void LateUpdate() {
        // Runs after this frame's movement. blockCamera first keeps each control from moving past
        // its camera toward its parent, then each camera copies its control's x.
        blockCamera();

        // moveBack is true when the control is behind its camera: left of it for the left camera
        // and right of it for the right camera.
        bool moveBack = leftControlTransform.position.x < leftCameraTransform.position.x;
        fixCameraMove(leftCameraTransform, leftControlTransform, moveBack);

        moveBack = rightControlTransform.position.x > rightCameraTransform.position.x;
        fixCameraMove(rightCameraTransform, rightControlTransform, moveBack);
    }
    
    /// <summary>
    /// For a parented control whose parent lies on the far side, the control is pulled back to its
    /// camera's x. Example: right parent at 8, control at 5 and camera at 6 move the control to 6;
    /// the left side mirrors this.
    /// </summary>
    private void blockCamera() {
        // block camera để không chạy quá xa.
        if ( rightControlTransform.parent != null ) {
            if ( rightControlTransform.parent.position.x > rightControlTransform.position.x ) {
                var pos = rightControlTransform.position;
                if ( pos.x < rightCameraTransform.position.x ) {
                    pos.x = rightCameraTransform.position.x;
                    rightControlTransform.position = pos;
                }
            }
        }

        if ( leftControlTransform.parent != null ) {
            if ( leftControlTransform.parent.position.x < leftControlTransform.position.x ) {
                var pos = leftControlTransform.position;
                if ( pos.x > leftCameraTransform.position.x ) {
                    pos.x = leftCameraTransform.position.x;
                    leftControlTransform.position = pos;
                }
            }
        }
    }


    /// <summary>
    /// Fix camera không chạy vượt quá vị trí control.
    /// </summary>
    private void fixCameraMove(Transform camTransform, Transform controlTransform, bool moveBack) {
        // Example: a left control parented at x 3 with the camera at 5 makes moveBack true, so the
        // camera stays at 5; an unparented control would bring the camera to 3.
        currentPosition.x = controlTransform.position.x;
        if ( controlTransform.parent != null && moveBack ) {
            currentPosition.x = camTransform.position.x;
        }
        camTransform.position = currentPosition;
    }

    /// <summary>
    /// Override đến cho nhanh.
    /// </summary>
    public void moveCameraToNewPlace(UnitV2 unit, float time, float toX) {
        // Tweens the control for the unit's side over a fixed time rather than at a speed; the
        // camera follows it through LateUpdate.
        Transform camControlTransform = unit.unitSide == UnitSide.Left ? leftControlTransform : rightControlTransform;
        camControlTransform.gameObject.SetActive(true);

        iTween.MoveTo(camControlTransform.gameObject, iTween.Hash("x", toX, "time", time, "easetype", iTween.EaseType.linear));
    }

    /// <summary>
    /// Moves the main camera itself; the side controls are untouched.
    /// </summary>
    public void moveCameraToNewPlace(float time, float toX) {
        mainCamera.gameObject.SetActive(true);
        iTween.MoveTo(mainCamera.gameObject, iTween.Hash("x", toX, "time", time, "easetype", iTween.EaseType.linear));
    }
}
