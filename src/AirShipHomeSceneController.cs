/*
 * Spawns the airship used to collect world-map food and moves it between three scene points. When
 * connected, Start begins an async load of the airship prefab, and Update instantiates it once the
 * load finishes, wires up its click handler and flies it in. A click either warns that food
 * storage is full or queues a "wmFoodCollect" message, and on success flies the ship out. Clicks
 * and the food balloon stay off while the ship is moving in; they turn back on only when iTween
 * reports that it has arrived.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

[DisallowMultipleComponent]
public class AirShipHomeSceneController : MonoBehaviour
{
    [SerializeField] private Transform initTransform;
    [SerializeField] private Transform standTransform;
    [SerializeField] private Transform outTransform;

    [Header("For Debug.")]
    [SerializeField] private AirshipFood airshipFood;

    /// <summary>
    /// Pending prefab load. It is non-null only from Start until the Update that consumes it, so
    /// the prefab is instantiated once.
    /// </summary>
    private ResourceRequest resourceRequest;

    private UserVariableController userVariableController
    {
        get
        {
            return SmartFoxConnection.getIns().userVariableController;
        }
    }

    void Start()
    {
        if (SmartFoxConnection.isConnected)
        {
            // Listeners are added only when connected, and OnDestroy removes them under the same
            // check.
            SmartFoxConnection.getIns().sfsMyUserVariableChangedHandler.AddListener(handleMyUserVariableChanged);
            SmartFoxConnection.getIns().sfsWorldMapCollectHandler.AddListener(this.handleWorldMapCollectMessage);

            resourceRequest = Resources.LoadAsync("Prefabs/Buildings/Airship/AirshipFood");
        }
    }

    void OnDestroy()
    {
        if (SmartFoxConnection.isConnected)
        {
            SmartFoxConnection.getIns().sfsMyUserVariableChangedHandler.RemoveListener(handleMyUserVariableChanged);
            SmartFoxConnection.getIns().sfsWorldMapCollectHandler.RemoveListener(this.handleWorldMapCollectMessage);
        }
    }

    void OnEnable()
    {
        if (SmartFoxConnection.isConnected == false)
        {
            return;
        }

        // Runs on re-enable after the ship already exists (airshipFood is null until the prefab
        // loads). It resets the ship to the start point and flies it in again, but only if the
        // user owns at least one land.
        if (airshipFood != null && SmartFoxConnection.getIns().countMyLand > 0)
        {
            airshipFood.transform.position = initTransform.position;
            moveAirShipIn();
            // Clicks and the balloon stay hidden during the flight; onAirShipMovedIn turns them
            // back on.
            airshipFood.enableBoxCollider(false);
            airshipFood.foodBalloonBehaviour.gameObject.SetActive(false);
        }
    }

    void Update()
    {
        // Polled every frame because Resources.LoadAsync finishes on a later frame. Clearing the
        // request stops a second instantiation.
        if (resourceRequest != null && resourceRequest.isDone)
        {
            this.onAirShipPrefabLoaded(resourceRequest.asset as GameObject);
            resourceRequest = null;
        }
    }

    private void onAirShipPrefabLoaded(GameObject prefab)
    {
        var go = GameObject.Instantiate(prefab) as GameObject;
        // Parenting with worldPositionStays false keeps the prefab's local layout; the next line
        // then places it at the start point in world space.
        go.transform.SetParent(transform, false);
        go.transform.position = initTransform.position;

        airshipFood = go.GetComponent<AirshipFood>();
        airshipFood.enableBoxCollider(false);
        airshipFood.foodBalloonBehaviour.gameObject.SetActive(false);
        airshipFood.onClick.AddListener(() =>
        {
            // When storage is full, nothing is sent and the ship stays where it is.
            var isFullFood = SmartFoxConnection.getIns().userVariableController.isFullFood;
            if (isFullFood)
            {
                new FoodStorageFullNotificationAdapter().show();
                return;
            }
            // False means the message was not queued. The ship then stays and a busy notice is
            // shown, so the user can click again.
            var isSent = this.sendCollectWorldMapFood();
            if (isSent)
            {
                moveAirShipOut();
                airshipFood.enableBoxCollider(false);
                airshipFood.foodBalloonBehaviour.gameObject.SetActive(false);
                // Plays the flying-food effect with 10 from the ship's current position, before
                // the out tween has moved it.
                HomeSceneController.instance.showFlyableFood(
                    10,
                    airshipFood.transform.position,
                    airshipFood.transform,
                    false);
            }
            else
            {
                new NetworkMessageQueueBusyNotificationAdapter().show();
            }
        });

        moveAirShipIn();
    }

    private bool sendCollectWorldMapFood()
    {
        var inputMessage = LandMessage.Collect.InputMessage.builder().build();
        return SmartFoxConnection.getIns().sendMessageInQueue("wmFoodCollect", inputMessage);
    }

    private void handleMyUserVariableChanged(UserVariableController controller, List<string> changedVars)
    {
        if (airshipFood != null)
        {
            airshipFood.foodBalloonBehaviour.showFullFood(userVariableController.isFullFood);
        }
    }

    private void handleWorldMapCollectMessage(LandMessage.Collect.OutputMessage outputMessage)
    {

    }

    /// <summary>
    /// iTween calls onAirShipMovedIn by its name on this GameObject, so renaming that method
    /// silently removes the arrival step.
    /// </summary>
    private void moveAirShipIn()
    {
        var go = airshipFood.gameObject;
        var t = new Hashtable();
        t.Add("position", standTransform);
        t.Add("speed", 0.9f);
        t.Add("easetype", iTween.EaseType.linear);
        t.Add("oncompletetarget", gameObject);
        t.Add("oncomplete", "onAirShipMovedIn");
        iTween.MoveTo(go, t);
    }

    private void onAirShipMovedIn()
    {
        airshipFood.enableBoxCollider(true);
        airshipFood.foodBalloonBehaviour.showFullFood(userVariableController.isFullFood);
        airshipFood.foodBalloonBehaviour.gameObject.SetActive(true);
    }

    /// <summary>
    /// No completion callback is set, so the collider stays off until a later moveAirShipIn
    /// finishes.
    /// </summary>
    private void moveAirShipOut()
    {
        var go = airshipFood.gameObject;
        var t = new Hashtable();
        t.Add("position", outTransform);
        t.Add("speed", 0.9f);
        t.Add("easetype", iTween.EaseType.linear);
        iTween.MoveTo(go, t);
    }
}
