/*
 * Drives a clickable airship that gathers food from the world for the local player. Start
 * subscribes to SmartFox user-variable updates and extension responses. A change to the player's
 * food ("f") or food quota ("fq") rechecks whether storage is full and swaps the balloon sprite to
 * match. A click plays a sound and then either requests a collection through GlobalService and
 * starts the end movement, or shows a storage-full notice. The server's "wmFoodCollect" reply
 * launches the flying-food effect, and the sprite is checked again when the movement completes.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using Sfs2X;
using Sfs2X.Entities;
using Sfs2X.Entities.Data;
using Sfs2X.Core;
using UnityEngine.EventSystems;

public class AirshipFood : Transporter
{
    public List<Sprite> sprite;
    public Transform effectFly;
    public FoodBalloonBehaviour foodBalloonBehaviour;
    public readonly UnityEngine.Events.UnityEvent onClick = new UnityEngine.Events.UnityEvent();
    /// <summary>
    /// Set only when connected at Start; otherwise it stays null and OnDestroy has no listeners to
    /// remove.
    /// </summary>
    private SmartFox sfs;

    public void enableBoxCollider(bool enable)
    {
        showBoxCollider(enable);
    }

    void Start()
    {
        if (SmartFoxConnection.isConnected)
        {
            this.sfs = SmartFoxConnection.getConnection();
            this.sfs.AddEventListener(SFSEvent.USER_VARIABLES_UPDATE, new EventListenerDelegate(OnUserVariablesUpdate));
            this.sfs.AddEventListener(SFSEvent.EXTENSION_RESPONSE, new EventListenerDelegate(OnExtensionResponse));
        }
    }

    void OnDestroy()
    {
        if (this.sfs != null)
        {
            this.sfs.RemoveEventListener(SFSEvent.USER_VARIABLES_UPDATE, new EventListenerDelegate(OnUserVariablesUpdate));
            this.sfs.RemoveEventListener(SFSEvent.EXTENSION_RESPONSE, new EventListenerDelegate(OnExtensionResponse));
        }
    }

    private void OnUserVariablesUpdate(BaseEvent evt)
    {
        User user = (User)evt.Params["user"];
        List<string> changedVars = evt.Params["changedVars"] as List<string>;

        // One update can carry both "f" and "fq", and then the full check runs twice.
        foreach (string varName in changedVars)
        {
            if (varName.Equals("f"))
            {
                this.handleFoodChanged(user, UserController.getUserFood(user));
            }
            if (varName.Equals("fq"))
            {
                this.handleFoodQuotaChanged(user, UserController.getUserFoodQuota(user));
            }
        }
    }

    private void OnExtensionResponse(BaseEvent evt)
    {
        string cmd = (string)evt.Params["cmd"];
        Room room = (Room)evt.Params["room"];
        ISFSObject dataObj = (ISFSObject)evt.Params["params"];
        // A missing payload is replaced by an empty object, so the command check below still runs.
        if (dataObj == null) { dataObj = SFSObject.NewInstance(); };

        if (cmd.Equals("wmFoodCollect"))
        {
            this.showEffFood(dataObj.GetInt("mfood"));
        }
    }

    private void handleFoodChanged(User user, int value)
    {
        if (user.IsItMe)
        {
            this.checkFullFood();
        }
    }

    private void handleFoodQuotaChanged(User user, int value)
    {
        if (user.IsItMe)
        {
            this.checkFullFood();
        }
    }

    /// <summary>
    /// Full means food has reached the quota: 500 of 500 shows sprite[1] and 499 shows sprite[0],
    /// so the list needs at least two entries. It reads the local player's values, not those of the
    /// updated user.
    /// </summary>
    private bool checkFullFood()
    {
        int userFood = UserController.getUserFood(SmartFoxConnection.getMe());
        int userFoodQuota = UserController.getUserFoodQuota(SmartFoxConnection.getMe());
        if (userFood >= userFoodQuota)
        {
            this.setSprite2Balloon(this.sprite[1]);
            return true;
        }

        this.setSprite2Balloon(this.sprite[0]);
        return false;
    }

    public void collectFood()
    {
        // The check also refreshes the sprite, so clicking a full airship leaves it showing the
        // full sprite.
        if (this.checkFullFood() == false)
        {
            GlobalService.collectFoodFromWorld();
            moveEnd();
        }
        else {
            new FoodStorageFullNotificationAdapter().show();
        }
    }

    public override void OnPointerClick(PointerEventData eventData)
    {
        SoundEffectController.spawn0(SoundType.Building_Button, false);
        this.collectFood();
    }

    public void showEffFood(int food)
    {
        Vector3 end = Camera.main.WorldToScreenPoint(this.effectFly.position);
        HomeSceneController.instance.showFlyableFood(food, end, this.effectFly, false);
    }

    public override void moveEndComplete()
    {
        this.checkFullFood();
    }
}
