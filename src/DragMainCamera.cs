using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Script handle khi drag camera main.
/// </summary>
public class DragMainCamera : MonoBehaviour, IInitializePotentialDragHandler, IBeginDragHandler, IEndDragHandler, IDragHandler, IPointerDownHandler, IPointerUpHandler {
    public enum MovementType {
        Unrestricted, // Unrestricted movement -- can scroll forever
        Elastic,      // Restricted but flexible -- can go past the edges, but springs back in place
        Clamped,      // Restricted movement where it's not possible to go past the edges
    }

    /// <summary>
    /// Get thông tin battle.
    /// </summary>
    public BattleTurnController battleController {
        get {
            return BattleTurnController.getIns();
        }
    }

    #region BIẾN CŨ.
    /// <summary>
    /// These defaults are replaced on every drag start while BattleTurnController exists.
    /// </summary>
    [Header("Vị trí left limit trên battle. Sẽ tự tính theo thằng lính đứng cuối")]
    float leftLimit = -42;
    [Header("Vị trí right limit trên battle. Sẽ tự tính theo thằng lính đứng cuối.")]
    float rightLimit = 42; 

    // Deceleration rate when releasing touch
    float m_DecelerationRate = 0.135f;
    // Bounce rate for elasticity
    float m_Elasticity = 0.1f;
    // Drag inertia for added smmothness
    bool m_Inertia = true;
    [Header("Vị trí left limit của camera trên trục x.")]
    public float leftCameraLimit;
    [Header("Vị trí right limit của camera trên trục x.")]
    public float rightCameraLimit;

    [Header("Vị trí của camera lúc bắt đầu drag.")]
    Vector3 startCameraPosition;
    [Header("Vị trí hiện tại của camera.")]
    Vector3 currentCameraPosition;
    [Header("Khoảng cách giữa vị trí hiện tại và vị trí bắt đầu drag.")]
    Vector2 gap;

    [Header("Camera chính")]
    public CameraController mainCam;
    [Header("GameDesign. Set giá trị này nếu có thể để optimize.")]
    public ReviewLeftToRightCameraController reviewLeftToRightCameraController;

    public Vector2 m_Velocity;
    public bool m_Dragging;
    [Header("Unit đứng giữa ở hàng cuối bên trái")]
    public UnitV2 leftUnit;
    [Header("Unit đứng giữa ở hàng cuối bên phải")]
    public UnitV2 rightUnit;

    // vị trí previous ngay trước khi drag.
    Vector3 m_PrevPosition = new Vector3();
    public float targetElasticX = 0;

    #endregion

    // Use this for initialization
    void Start() {
        // With no main camera the component disables itself, so there is no drag, inertia or
        // spring-back.
        if ( Camera.main == null ) {
            enabled = false;
        } else {
            mainCam = Camera.main.GetComponent<CameraController>();
            if ( reviewLeftToRightCameraController == null ) {
                reviewLeftToRightCameraController = Camera.main.GetComponent<ReviewLeftToRightCameraController>();
                if ( reviewLeftToRightCameraController == null ) {
                    Debug.LogError("DragMainCamera - this.reviewLeftToRightCameraController == null.");
                }
            }
        }
    }

    public void OnInitializePotentialDrag(PointerEventData eventData) {
        // click chuột trái hoặc có 2 finger chạm đất.
        if ( eventData.button != PointerEventData.InputButton.Left || Input.touchCount == 2 ) {
            return;
        }

        m_Velocity = Vector2.zero;
    }

    public void OnBeginDrag(PointerEventData eventData) {
        // click chuột trái hoặc có 2 finger chạm đất.
        if ( eventData.button != PointerEventData.InputButton.Left || Input.touchCount >= 2 ) {
            return;
        }

        m_Dragging = true;
        // Cancels any spring-back that is still running.
        targetElasticX = 0;

        // vị trí bắt đầu drag của camera.
        startCameraPosition = mainCam.myTransform.position;
        // get ra bề ngang của camera.
        float halfCameraWidth = mainCam.getCameraWorldXWidth() / 2;

        // cập nhật lại bên trái 
        if ( battleController != null ) {
            // Battle bounds are widened by 4 units on each side.
            leftLimit = battleController.leftBound.left - 4f;
            rightLimit = battleController.rightBound.right + 4f;
        }
        
        // nếu mà đang preview warshio.
        if ( WarShipController.getIns().isActive && battleController.battleStep == BattleStep.UserReview ) {
            Vector3 armyAnchor = battleController.getArmyAnchor(battleController.playerSide);
            // move cam qua bên trái.
            if ( battleController.playerSide == UnitSide.Left ) {
                float newX = armyAnchor.x - WarShipController.getIns().lastXPos;
                if ( leftLimit > newX ) {
                    leftLimit = newX;
                }
            } else {
                float newX = armyAnchor.x + WarShipController.getIns().lastXPos;
                if ( rightLimit < newX ) {
                    rightLimit = newX;
                }
            }
        }

        // These limits are for the camera centre, set half a view width inside the edges. A
        // leftLimit of -46 and a width of 17.8 give -37.1.
        leftCameraLimit = leftLimit + halfCameraWidth;
        rightCameraLimit = rightLimit - halfCameraWidth;
        m_PrevPosition = mainCam.myTransform.position;

    }

    public void OnEndDrag(PointerEventData eventData) {
        // click chuột trái hoặc có 2 finger chạm đất.
        if ( eventData.button != PointerEventData.InputButton.Left || Input.touchCount >= 2 ) {
            return;
        }

        m_Dragging = false;

        // kiểm tra nếu vượt quá left limit thì set target là leftLimit.
        if ( mainCam.myTransform.position.x < leftCameraLimit ) {
            targetElasticX = leftCameraLimit;
        }
        // kiểm tra nếu vượt quá right limit thì set target là rightLimit.
        else if ( mainCam.myTransform.position.x > rightCameraLimit ) {
            targetElasticX = rightCameraLimit;
        }
    }

    public void OnDrag(PointerEventData eventData) {
        // click chuột trái hoặc có 2 finger chạm đất.
        if ( eventData.button != PointerEventData.InputButton.Left || Input.touchCount >= 2 ) {
            return;
        }

        // The offset is from the press point, not per frame, so the camera x is absolute from the
        // drag start and does not drift.
        gap = eventData.position - eventData.pressPosition;
        // An orthographic view is 2 × size units over pixelHeight pixels. At size 5 and 1080 px, a
        // 100 px drag moves about 0.93 units, opposite to the finger.
        float newX = startCameraPosition.x - gap.x * mainCam.camera.orthographicSize / mainCam.camera.pixelHeight * 2;

        // cho phép drag thả thò 3 đơn vị ngoài giới hạn (1 ô ko lồi lõm kiểu thằng lính)
        if ( newX < leftCameraLimit - 3 ) {
            newX = leftCameraLimit - 3;
        }else if ( newX > rightCameraLimit + 3 ) {
            newX = rightCameraLimit + 3;
        }

        currentCameraPosition = new Vector3(newX, mainCam.myTransform.position.y, mainCam.myTransform.position.z);
        mainCam.myTransform.position = currentCameraPosition;
    }

    public void OnPointerDown(PointerEventData eventData) {
        // Any press cancels review mode.
        if ( reviewLeftToRightCameraController != null && reviewLeftToRightCameraController.isInReview ) {
            reviewLeftToRightCameraController.cancelReviewMode();
        }
    }

    public void OnPointerUp(PointerEventData eventData) {
    }

    private void LateUpdate() {

        if ( mainCam == null ) {
            return;
        }

        // Unscaled time keeps inertia and spring-back running while timeScale is slowed or 0.
        float deltaTime = Time.unscaledDeltaTime;

        // nếu user ko đang drag.
        if ( !m_Dragging ) {
            
            //kiểm tra xem phải move back lại ko? .
            if ( (targetElasticX != 0 || m_Velocity != Vector2.zero) ) {
                Vector3 position = mainCam.myTransform.position;

                // Only axis 0 (x) is processed.
                for ( int axis = 0; axis < 1; axis++ ) {

                    // Apply spring physics if movement is elastic and content is outside bounds
                    if ( targetElasticX != 0 ) {
                        float velocity = m_Velocity[axis];
                        // Smooth time is 0.1 s, and the velocity carries over between frames
                        // through m_Velocity. Within 0.05 units the camera counts as arrived.
                        position[axis] = Mathf.SmoothDamp(mainCam.myTransform.position[axis], targetElasticX, ref velocity, m_Elasticity, Mathf.Infinity, deltaTime);
                        m_Velocity[axis] = velocity;

                        // tới đích.
                        if ( Mathf.Abs(position[axis] - targetElasticX ) < 0.05f ) {
                            targetElasticX = 0;
                            m_Velocity[axis] = 0;
                        }
                    }
                    // Else move content according to velocity with deceleration applied

                    else if ( m_Inertia ) {
                        // Velocity keeps 0.135 to the power of dt each frame, which is 13.5% after
                        // one second. Below 1 unit/s it stops.
                        m_Velocity[axis] *= Mathf.Pow(m_DecelerationRate, deltaTime);
                        if ( Mathf.Abs(m_Velocity[axis]) < 1 ) {
                            m_Velocity[axis] = 0;
                            targetElasticX = 0;
                        }
                        position[axis] += m_Velocity[axis] * deltaTime;
                    }

                    // If we have neither elaticity or friction, there shouldn't be any velocity.
                    else {
                        m_Velocity[axis] = 0;
                    }
                }

                // The target is re-derived each frame from the new position. Back inside the
                // limits, the camera coasts on inertia instead.
                targetElasticX = 0;

                // Position is written only while velocity remains, so the step on the frame
                // velocity reaches 0 is dropped.
                if ( m_Velocity != Vector2.zero ) {
                    // gán target để smooth move back.
                    if ( position .x < leftCameraLimit ) {
                        targetElasticX = leftCameraLimit;
                    }else if ( position.x > rightCameraLimit ) {
                        targetElasticX = rightCameraLimit;
                    }

                    mainCam.myTransform.position = position;
                }
            }
        }

        if ( m_Dragging ) {
            // While dragging, velocity is estimated from per-frame movement and smoothed (about
            // 0.17 blend at 60 fps). It becomes the release speed for inertia.
            Vector3 newVelocity = (mainCam.myTransform.position - m_PrevPosition) / deltaTime;
            m_Velocity = Vector3.Lerp(m_Velocity, newVelocity, deltaTime * 10);
        }
        
        // Tracks every move, including spring, inertia and moves from other scripts, so the next
        // velocity estimate starts from here.
        if ( mainCam != null && m_PrevPosition != mainCam.myTransform.position ) {
            m_PrevPosition = mainCam.myTransform.position;
        }
    }
}
