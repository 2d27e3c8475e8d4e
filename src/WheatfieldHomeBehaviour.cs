/*
 * Drives a wheatfield building's growth display and food collection in the home scene. Growth
 * stage comes from the time elapsed since the building's last collect. Ten minutes or more gives
 * the full stage, which shows a balloon and makes a click send a "bfc" collect message. updateUI
 * refreshes the display one second after Start and then every 60 seconds, and also when the food
 * variables "f" or "fq" change or a collect result arrives. Listeners added in Start are removed
 * in OnDestroy before the base cleanup runs.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using Sfs2X.Entities.Data;

[DisallowMultipleComponent]
public class WheatfieldHomeBehaviour : BaseBuildingHomeBehaviour
{
    /// <summary>
    /// Thresholds in milliseconds, compared with the current time minus collectTime: 600000 and
    /// 300000.
    /// </summary>
    public const int TEN_MINUTE = 10 * 60 * 1000;
    public const int FIVE_MINUTE = 5 * 60 * 1000;

    private Wheatfield wheatfield;

    protected override void Start()
    {
        // base.Start runs first; the code below uses buildingId and sfsBuilding from the base
        // class.
        base.Start();

        wheatfield = GetComponent<Wheatfield>();
        wheatfield.onClick.AddListener(() =>
        {
            // A level 0 field opens the upgrade dialog instead of a menu, so the field can be
            // built first.
            if (sfsBuilding.buildingLevel <= 0)
            {
                var upgradeAdapter = new WheatFieldUpgradeDialogAdapter(this.buildingId);
                BuildingUpgradeDialog.static_Show(upgradeAdapter, OverlayCanvasController.getIns().transform);
                return;
            }

            var lifeCycle = calculateWheatLifeCycle();
            switch (lifeCycle)
            {
                case Wheatfield.LifeCycle.Larger:
                    {
                        // With storage full, a fully grown field opens the normal menu instead of
                        // collecting.
                        var isFullFood = SmartFoxConnection.getIns().userVariableController.isFullFood;
                        if (isFullFood)
                        {
                            var menuAdapter = new WheatFieldMenuAdapter(this.buildingId);
                            menuAdapter.onFloatingMenuEvent.AddListener(this.onFloatingBuildingMenuEvent);
                            MenuSelectedBuilding.instance.show(wheatfield.MenuAnchor, MainCamera.cam, menuAdapter);
                            return;
                        }
                        SoundEffectController.spawn0(SoundType.Coin_Spawn, false);
                        // The sound and collect animation play before the send, so they play even
                        // when the queue is busy.
                        wheatfield.playAnimCollect();

                        var inputMessage = BuildingMessage.CollectFood.InputMessage.builder().withBuildingId(this.buildingId).build();
                        // False means the message was not queued; the user is told and can click
                        // again.
                        var isSent = SmartFoxConnection.getIns().sendMessageInQueue("bfc", inputMessage);
                        if (!isSent)
                        {
                            new NetworkMessageQueueBusyNotificationAdapter().show();
                        }
                        return;
                    }
                default:
                    {
                        var normalMenuAdapter = new WheatFieldMenuAdapter(this.buildingId);
                        normalMenuAdapter.onFloatingMenuEvent.AddListener(this.onFloatingBuildingMenuEvent);
                        MenuSelectedBuilding.instance.show(wheatfield.MenuAnchor, MainCamera.cam, normalMenuAdapter);
                        return;
                    }
            }

        });

        SmartFoxConnection.getIns().sfsMyUserVariableChangedHandler.AddListener(handleUserVariableUpdated);
        SmartFoxConnection.getIns().sfsBuildingFoodCollectHandler.AddListener(handleCollectFoodMessage);

        // InvokeRepeating calls updateUI by its name: once after 1 second, then every 60 seconds.
        // Renaming updateUI stops these calls.
        InvokeRepeating("updateUI", 1.0f, 60.0f);
    }

    protected override void OnDestroy()
    {
        SmartFoxConnection.getIns().sfsMyUserVariableChangedHandler.RemoveListener(handleUserVariableUpdated);
        SmartFoxConnection.getIns().sfsBuildingFoodCollectHandler.RemoveListener(handleCollectFoodMessage);
        base.OnDestroy();
    }

    private void handleUserVariableUpdated(UserVariableController controller, List<string> changedVars)
    {
        // Only the two food variables "f" and "fq" trigger a refresh, because they can change the
        // full-storage sprite.
        if (changedVars.Contains("f") || changedVars.Contains("fq"))
        {
            updateUI();
        }
    }

    private void handleCollectFoodMessage(BuildingMessage.CollectFood.OutputMessage outputMessage)
    {
        // Every wheatfield receives every collect result. Only the one whose id matches plays the
        // flying food, but each of them refreshes.
        if (outputMessage.buildingId == buildingId)
        {
            HomeSceneController.instance.showFlyableFood(outputMessage.moreFood, building.MenuAnchor, true);
        }
        updateUI();
    }

    public void updateUI()
    {
        // Level 0 fields are not drawn by this method at all.
        if (sfsBuilding.buildingLevel > 0)
        {
            var isUpgrading = SmartFoxConnection.getIns().userBuilder.isUpgradeBuilding(buildingId);
            // During an upgrade the balloon is hidden and the wheat sprites are not updated.
            if (isUpgrading)
            {
                wheatfield.showBalloon(false);
            }
            else
            {
                var lifeCycle = calculateWheatLifeCycle();
                // The wheat graphic depends on both the growth stage and the building level.
                wheatfield.updateWheats(lifeCycle, sfsBuilding.buildingLevel);

                if (lifeCycle == Wheatfield.LifeCycle.Larger)
                {
                    wheatfield.showBalloon(true);

                    var isFullFood = SmartFoxConnection.getIns().userVariableController.isFullFood;
                    // The balloon switches to the full-storage sprite when food storage is full.
                    wheatfield.showFullFood(isFullFood);
                }
                else
                {
                    wheatfield.showBalloon(false);
                }
            }
        }

    }

    Wheatfield.LifeCycle calculateWheatLifeCycle()
    {
        // Reads the building again from the connection instead of using the base class property.
        var sfsBuilding = SmartFoxConnection.getIns().userBuildings[buildingId];
        // For example, a collect 7 minutes ago gives 420000 ms, which is at least 300000 but under
        // 600000, so the stage is Medium.
        var stillTime = GameUtils.getCurrentTimeJava() - sfsBuilding.collectTime;

        if (stillTime >= TEN_MINUTE)
        {
            return Wheatfield.LifeCycle.Larger;
        }
        if (stillTime >= FIVE_MINUTE)
        {
            return Wheatfield.LifeCycle.Medium;
        }

        return Wheatfield.LifeCycle.Small;
    }
}
