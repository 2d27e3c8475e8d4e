/*
 * Shows one unit either as plain info with skills or as an upgrade preview with per-attribute
 * gains and upgrade controls. setSFSUnit reads the current master data and, in upgrade mode, the
 * next level's. It then writes the image, name, level text, attribute slots and button unit types.
 */
using UnityEngine;
using UnityEngine.UI;

[DisallowMultipleComponent]
public class UnitInfoGroup : MonoBehaviour {

    [SerializeField]
    private UnitImage unitImage;
    [SerializeField]
    private UnitRareNameText unitRareNameText;
    [SerializeField]
    private Text unitLevelText;
    [SerializeField]
    private UnitAttributeGroup[] unitAttributeGroups;
    [SerializeField]
    private UnitSkillGroup unitSkillGroup;
    [SerializeField]
    private UpgradeCommonBehaviour upgradeCommonBehaviour;

    [SerializeField]
    private UnitUpgradeButton unitUpgradeButton;
    [SerializeField]
    private UnitInstantButton unitInstantButton;

    /// <summary>
    /// Requires master data for unitIdWithLevel, and in upgrade mode for unitIdWithLevel + 1.
    /// Attribute slots 0 to 5 are fixed: size, melee, ranged, health, armor, more xp.
    /// </summary>
    public void setSFSUnit(SFSUnit sfsUnit, bool isUpgradeMode) {

        MUnit unitData = MasterDataController.instance.unitDatas[sfsUnit.unitIdWithLevel];
        // Stays null outside upgrade mode, and every use below is guarded by isUpgradeMode.
        MUnit nextLevelUnit = isUpgradeMode ? MasterDataController.instance.unitDatas[sfsUnit.unitIdWithLevel + 1] : null;


        // These gains stay null outside upgrade mode, so the attribute groups get no gain text.
        string atkGainPlus = null;
        string atkGainRanged = null;
        string armorPlus = null;
        string hpPlus = null;

        unitImage.unitIdWithLevel = sfsUnit.unitIdWithLevel;
        unitRareNameText.unitType = sfsUnit.unitType;
        if(isUpgradeMode) {
            //Level
            string newLevelLabel = new LvLanguage().getText();
            // Uses the unit's own level for the current value and the master data level for the
            // next one. For example, 3 and 4 read as the label, "3 to ", the label again, then
            // "4".
            unitLevelText.text = newLevelLabel + sfsUnit.unitLevel + " to " + newLevelLabel + nextLevelUnit.level; ;
        } else {
            unitLevelText.text = new LvLanguage().getText() + sfsUnit.unitLevel;
        }

        //Unit upgrade
        unitUpgradeButton.unitType = sfsUnit.unitType;
        unitInstantButton.unitType = sfsUnit.unitType;


        //Units attribute
        if (isUpgradeMode) {
            // Each gain is the next value minus the current one, so melee 12 then 15 gives "3",
            // and a drop shows as a negative number.
            atkGainPlus = (nextLevelUnit.meleeAtk - unitData.meleeAtk).ToString();
            atkGainRanged = (nextLevelUnit.rangedAtk - unitData.rangedAtk).ToString();
            armorPlus = (nextLevelUnit.armor - unitData.armor).ToString();
            hpPlus = (nextLevelUnit.hp - unitData.hp).ToString();
        }


        unitAttributeGroups[0].setAttributeValue(UnitAttribute.UNIT_SIZE, unitData.unitSize.ToString(), null);
        unitAttributeGroups[3].setAttributeValue(UnitAttribute.UNIT_HEALTH, unitData.hp.ToString(), hpPlus);

        // Type 0 shows physical attacks and physical armor, 1 shows magic attacks and magic armor,
        // and 2 shows physical attacks with magic armor. Any other value leaves slots 1, 2 and 4
        // as they were.
        switch (unitData.physicMagicType) {
            case 0:
                unitAttributeGroups[1].setAttributeValue(UnitAttribute.PHYSIC_MELEE, unitData.meleeAtk.ToString(), atkGainPlus);
                unitAttributeGroups[2].setAttributeValue(UnitAttribute.PHYSIC_RANGED, unitData.rangedAtk.ToString(), atkGainRanged);
                unitAttributeGroups[4].setAttributeValue(UnitAttribute.PHYSIC_ARMOR, unitData.armor.ToString(), armorPlus);
                break;
            case 1:
                unitAttributeGroups[1].setAttributeValue(UnitAttribute.MAGIC_MELEE, unitData.meleeAtk.ToString(), atkGainPlus);
                unitAttributeGroups[2].setAttributeValue(UnitAttribute.MAGIC_RANGED, unitData.rangedAtk.ToString(), atkGainRanged);
                unitAttributeGroups[4].setAttributeValue(UnitAttribute.MAGIC_ARMOR, unitData.armor.ToString(), armorPlus);
                break;
            case 2:
                unitAttributeGroups[1].setAttributeValue(UnitAttribute.PHYSIC_MELEE, unitData.meleeAtk.ToString(), atkGainPlus);
                unitAttributeGroups[2].setAttributeValue(UnitAttribute.PHYSIC_RANGED, unitData.rangedAtk.ToString(), atkGainRanged);
                unitAttributeGroups[4].setAttributeValue(UnitAttribute.MAGIC_ARMOR, unitData.armor.ToString(), armorPlus);
                break;
            default:
                break;
        }

        
        // Visibility is set before the value, and the value is written only in upgrade mode.
        unitAttributeGroups[5].gameObject.SetActive(isUpgradeMode);//More xp
        if (isUpgradeMode) {
            unitAttributeGroups[5].setAttributeValue(UnitAttribute.MORE_XP, nextLevelUnit.xp.ToString(), null);
        }

        unitSkillGroup.unitIdWithLevel = sfsUnit.unitIdWithLevel;

        if (isUpgradeMode) {
            // The upgrade behaviour is given the whole unit rather than separate cost values.
            upgradeCommonBehaviour.withUnit(sfsUnit);
        }

        // Skills appear only in info mode, and upgrade controls appear only in upgrade mode.
        unitSkillGroup.gameObject.SetActive(!isUpgradeMode);
        upgradeCommonBehaviour.gameObject.SetActive(isUpgradeMode);


    }


}
