/*
 * Shows one spell either as plain info or as an upgrade preview with costs, and sends instant or
 * normal upgrade requests. setSFSSpell fills the panel and stores the spell and, in upgrade mode,
 * its next-level data. The listener added in Start reads both when the user clicks. After any
 * click handled here, close destroys the configured object.
 */
using UnityEngine;
using UnityEngine.UI;


[DisallowMultipleComponent]
public class SpellInfoGroup : MonoBehaviour {
    
    [SerializeField]
    private UnitImage unitImage;
    [SerializeField]
    private UnitNameText unitNameText;
    [SerializeField]
    private Text unitLevelText;
    [SerializeField]
    private UnitAttributeGroup[] unitAttributeGroups;
    [SerializeField]
    private UnitSkillGroup unitSkillGroup;
    [SerializeField]
    private UpgradeCommonBehaviour upgradeCommonBehaviour;

    [SerializeField]
    private GameObject destroyGameObjectWhenMessageSent;

    /// <summary>
    /// Set by setSFSSpell, and the click handler reads its spellType.
    /// </summary>
    private SFSSpell sfsSpell;
    /// <summary>
    /// Assigned only in upgrade mode, which is also the only mode in which upgradeCommonBehaviour
    /// is shown, so the click handler can rely on it.
    /// </summary>
    private MSpell nextLevelSpell;

    void Start () {

        if (upgradeCommonBehaviour != null) {

            upgradeCommonBehaviour.onUserClick.AddListener(delegate (UpgradeCommonBehaviour.ClickType clickType) {

                if (clickType == UpgradeCommonBehaviour.ClickType.Instant) {

                    // This is the diamond price for finishing now, derived from the next level's
                    // cost and time. It is checked against the balance at click time rather than
                    // using the value shown when the panel was filled.
                    int totalDiamond = GameUtils.getInstantCost(nextLevelSpell.upCost, nextLevelSpell.upTime);
                    if (SmartFoxConnection.getIns().userVariableController.isEnoughDiamond(totalDiamond)) {

                        var inputMessage = SpellMessage.Instant.InputMessage.builder()
                            .withSpellType(sfsSpell.spellType)
                            .build();

                        // When this returns false the message was not queued, and a busy notice is
                        // shown instead.
                        bool isSent = SmartFoxConnection.getIns().sendMessageInQueue("si", inputMessage);
                        if (!isSent) {
                            new NetworkMessageQueueBusyNotificationAdapter().show();
                        }

                    } else {

                        // Without enough diamonds, the diamond dialog opens on the overlay canvas
                        // and nothing is sent.
                        GetMoreDiamondDialog.static_show(OverlayCanvasController.getIns().transform);
                    }

                    // Closes in every instant case, whether or not a message was sent.
                    close();

                } else if (clickType == UpgradeCommonBehaviour.ClickType.Upgrade) {

                    // The checks run in order: building 81 upgrading, then no spell builder
                    // available, then no unit builder available. The first that applies opens a
                    // boost dialog, and no upgrade request is sent.
                    if (SmartFoxConnection.getIns().userBuilder.isUpgradeBuilding(81)) {

                        InstantDialog.static_Show(new BuildingBoostDialogAdapter(81), OverlayCanvasController.getIns().transform);

                    } else if (!SmartFoxConnection.getIns().userBuilder.isSpellBuilderAvailable) {

                        InstantDialog.static_Show(new SpellBoostOtherDialogAdapter(), OverlayCanvasController.getIns().transform);

                    } else if (!SmartFoxConnection.getIns().userBuilder.isUnitBuilderAvailable) {

                        InstantDialog.static_Show(new UnitBoostOtherDialogAdapter(), OverlayCanvasController.getIns().transform);

                    } else {
                        var inputMessage = SpellMessage.Upgrade.InputMessage.builder()
                           .withSpellType(sfsSpell.spellType)
                           .build();

                        bool isSent = SmartFoxConnection.getIns().sendMessageInQueue("su", inputMessage);
                        if (!isSent) {
                            new NetworkMessageQueueBusyNotificationAdapter().show();
                        }

                    }

                    // Closes after every upgrade click, whether it sent a message or opened a
                    // boost dialog.
                    close();


                }

            });

        }



    }

    /// <summary>
    /// Does nothing when no object is assigned.
    /// </summary>
    private void close() {

        if (destroyGameObjectWhenMessageSent != null) {
            Destroy(destroyGameObjectWhenMessageSent);
        }
    }

    /// <summary>
    /// Requires a master data entry for the current level id, and in upgrade mode also for id + 1,
    /// otherwise the lookup throws. The next-level id is derived as id + 1, for example 402 gives 403.
    /// </summary>
    public void setSFSSpell(SFSSpell sfsSpell, bool isUpgradeMode) {
        this.sfsSpell = sfsSpell;

        MSpell spellData = MasterDataController.instance.spellDatas[sfsSpell.spellIdWithLevel];
        if (isUpgradeMode) {
            nextLevelSpell = MasterDataController.instance.spellDatas[sfsSpell.spellIdWithLevel + 1];
        }


        unitImage.unitIdWithLevel = sfsSpell.spellIdWithLevel;
        unitNameText.unitType = sfsSpell.spellType;
        if (isUpgradeMode) {

            //Level
            string newLevelLabel = new LvLanguage().getText();
            // For example, levels 3 and 4 read as the label, "3 to ", the label again, then "4".
            unitLevelText.text = newLevelLabel + spellData.level + " to " + newLevelLabel + nextLevelSpell.level; ;

        } else {
            unitLevelText.text = new LvLanguage().getText() + sfsSpell.spellLevel;
        }

        string atkGainPlus = null;
        if (isUpgradeMode) {
            // The gain shown next to the value; for example, atk 10 now and 15 next gives "5". It
            // stays null outside upgrade mode, so no gain is shown.
            atkGainPlus = (nextLevelSpell.atk - spellData.atk).ToString();
        }

        // Types 1 and 2 show atk as a melee value, 3 as a battle cost reduction percent and 4 as a
        // health bonus percent. Other types leave slot 0 unchanged.
        if (sfsSpell.spellType == 1) {

            unitAttributeGroups[0].setAttributeValue(UnitAttribute.PHYSIC_MELEE, spellData.atk.ToString(), atkGainPlus);
        } else if (sfsSpell.spellType == 2) {

            unitAttributeGroups[0].setAttributeValue(UnitAttribute.PHYSIC_MELEE, spellData.atk.ToString(), atkGainPlus);
        } else if (sfsSpell.spellType == 3) {

            unitAttributeGroups[0].setAttributeValue(UnitAttribute.REDUCE_BATTLE_COST_RATE, spellData.atk.ToString() + "%", atkGainPlus);
        } else if (sfsSpell.spellType == 4) {

            unitAttributeGroups[0].setAttributeValue(UnitAttribute.HEALTH_BONUS, spellData.atk.ToString() + "%", atkGainPlus);
        }


        //Level attribute
        if (isUpgradeMode) {
            // Slot 1 shows the next level's extra xp and is hidden outside upgrade mode.
            unitAttributeGroups[1].setAttributeValue(UnitAttribute.MORE_XP, nextLevelSpell.moreXP.ToString(), null);
        }

        unitAttributeGroups[1].gameObject.SetActive(isUpgradeMode);



        unitSkillGroup.unitIdWithLevel = sfsSpell.spellIdWithLevel;

        // Skills show in info mode and the upgrade controls show in upgrade mode, never both.
        unitSkillGroup.gameObject.SetActive(!isUpgradeMode);
        upgradeCommonBehaviour.gameObject.SetActive(isUpgradeMode);


        if (isUpgradeMode) {

            int instantCost = GameUtils.getInstantCost(nextLevelSpell.upCost, nextLevelSpell.upTime);
            bool isEnoughDiamond = SmartFoxConnection.getIns().userVariableController.isEnoughDiamond(instantCost);
            upgradeCommonBehaviour.withInstantCost(instantCost, isEnoughDiamond);



            // The variable now holds the gold check for the normal upgrade cost.
            isEnoughDiamond = SmartFoxConnection.getIns().userVariableController.isEnoughGold(nextLevelSpell.upCost);
            upgradeCommonBehaviour.withUpgradeCost(nextLevelSpell.upCost, isEnoughDiamond);
            upgradeCommonBehaviour.withTime(nextLevelSpell.upTime);
        }




    }
	
}
