/*
 * Shows a popup describing an enemy campaign land and lets the player start a scout battle on it.
 * setSFSCampaignLand fills the point text and the unit, building and hero slots from the land's
 * enemy data, and setFollowTransform places the popup at a selected object. The scout button sends
 * a request when the land is open. handleScoutMessage then either opens the battle scene or shows
 * a notification, and destroys the popup in every case. Destruction unsubscribes from the
 * connection and raises onCampaignScoutViewDestroyedEvent.
 */
using Sfs2X.Entities.Data;
using System.Collections.Generic;

using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

[DisallowMultipleComponent]
public class CampaignScoutView : MonoBehaviour
{
    [SerializeField]
    private Transform campaignScoutViewTransform;

    [SerializeField]
    private Transform campaignScoutContentViewTransform;

    [SerializeField]
    private GameObject unitGroup;

    [SerializeField]
    private GameObject heroGroup;

    [SerializeField]
    private UnitItem unitInfantry;

    [SerializeField]
    private UnitItem unitSupporter;

    [SerializeField]
    private UnitItem unitSkirmisher;

    [SerializeField]
    private UnitItem unitCavalry;

    [SerializeField]
    private UnitItem heroInfantry;

    [SerializeField]
    private UnitItem heroSupporter;

    [SerializeField]
    private UnitItem heroSkirmisher;

    [SerializeField]
    private UnitItem heroCavalry;

    [SerializeField]
    private Text clanPointText;

    [SerializeField]
    private Button scoutButton;

    [SerializeField]
    private Text noteText;

    private SFSCampaignLand sfsCampaignLand;

    private Dictionary<int, UnitItem> _unitMap;

    /// <summary>
    /// Maps a unit type, taken as the unit id divided by 1000, to its display slot. The map is
    /// built from the serialized slots on first access.
    /// </summary>
    public Dictionary<int, UnitItem> unitMap
    {
        get
        {
            if (_unitMap == null)
            {
                _unitMap = new Dictionary<int, UnitItem>();
                _unitMap.Add(1, unitInfantry);
                _unitMap.Add(2, unitSupporter);
                _unitMap.Add(3, unitSkirmisher);
                _unitMap.Add(4, unitCavalry);
            }
            return _unitMap;
        }
    }

    private Dictionary<int, UnitItem> _buildingMap;

    /// <summary>
    /// Building types 5 and 6 reuse the infantry and cavalry unit slots rather than having slots of
    /// their own.
    /// </summary>
    public Dictionary<int, UnitItem> buildingMap
    {
        get
        {
            if (_buildingMap == null)
            {
                _buildingMap = new Dictionary<int, UnitItem>();
                _buildingMap.Add(5, unitInfantry);
                _buildingMap.Add(6, unitCavalry);
            }
            return _buildingMap;
        }
    }

    private Dictionary<int, UnitItem> _heroMap;

    /// <summary>
    /// Maps a hero type, taken as the hero id divided by 100, to its display slot.
    /// </summary>
    public Dictionary<int, UnitItem> heroMap
    {
        get
        {
            if (_heroMap == null)
            {
                _heroMap = new Dictionary<int, UnitItem>();
                _heroMap.Add(1, heroInfantry);
                _heroMap.Add(2, heroSupporter);
                _heroMap.Add(3, heroSkirmisher);
                _heroMap.Add(4, heroCavalry);
            }
            return _heroMap;
        }
    }

    private OnCampaignScoutViewDestroyedEvent _onCampaignScoutViewDestroyedEvent;
    /// <summary>
    /// Created on first access. OnDestroy invokes it, so subscribers learn when the popup is gone,
    /// whatever destroyed it.
    /// </summary>
    public OnCampaignScoutViewDestroyedEvent onCampaignScoutViewDestroyedEvent
    {
        get
        {
            if (_onCampaignScoutViewDestroyedEvent == null)
            {
                _onCampaignScoutViewDestroyedEvent = new OnCampaignScoutViewDestroyedEvent();
            }

            return _onCampaignScoutViewDestroyedEvent;
        }
    }

    private void Start()
    {
        scoutButton.onClick.AddListener(doScout);
        SmartFoxConnection.getIns().sfsCampaignBattleScoutHandler.AddListener(handleScoutMessage);
    }

    private void OnDestroy()
    {
        SmartFoxConnection.getIns().sfsCampaignBattleScoutHandler.RemoveListener(handleScoutMessage);
        onCampaignScoutViewDestroyedEvent.Invoke();
    }

    public void setSFSCampaignLand(SFSCampaignLand sfsCampaignLand)
    {
        this.sfsCampaignLand = sfsCampaignLand;

        // A land with zero points shows only its start point. Otherwise both values are shown; for
        // example, Point 40 and StartPoint 100 display "40/100".
        if (sfsCampaignLand.Point == 0)
        {
            clanPointText.text = sfsCampaignLand.StartPoint.ToString();
        }
        else
        {
            clanPointText.text = sfsCampaignLand.Point + "/" + sfsCampaignLand.StartPoint;
        }

        // The unit group is hidden only when the enemy has neither units nor buildings, because
        // buildings are drawn in the same group.
        if (sfsCampaignLand.campaignLandEnemy.isEmptyUnit && sfsCampaignLand.campaignLandEnemy.isEmptyBuilding)
        {
            unitGroup.SetActive(false);
        }
        else
        {
            unitGroup.SetActive(true);
            showUnits(sfsCampaignLand.campaignLandEnemy.units);
            // Runs after showUnits, so a building of type 5 or 6 overwrites whatever the units put
            // in the infantry or cavalry slot.
            showBuildings(sfsCampaignLand.campaignLandEnemy.buildings);
        }

        if (sfsCampaignLand.campaignLandEnemy.isEmptyHero)
        {
            heroGroup.SetActive(false);
        }
        else
        {
            heroGroup.SetActive(true);
            showHeroes(sfsCampaignLand.campaignLandEnemy.heroes);
        }

        noteText.text = new NoteWinCapitalWinCampaignLanguage().getText();
    }

    /// <summary>
    /// Each key is a unit id: the thousands part gives the type and the last two digits give the
    /// level. For example, id 2015 gives type 2 and level 15. Every type must be a key of unitMap
    /// (1 to 4), or the lookup throws. A slot is shown only when its quantity is above zero. Slots
    /// whose type is absent from the data are left as they were.
    /// </summary>
    private void showUnits(ISFSObject units)
    {
        if (units != null)
        {
            string[] keys = units.GetKeys();
            foreach (string key in keys)
            {
                int unitId = int.Parse(key);
                string unitIconPath = ResourceManager.Prefabs.UnitIcon.getPrefabPath(unitId);
                int unitQuantity = units.GetInt(key);
                int unitLevel = unitId % 100;
                int unitType = unitId / 1000;

                unitMap[unitType].setActive(unitQuantity > 0);
                unitMap[unitType].set(unitIconPath, "" + unitQuantity, unitLevel);
            }
        }
    }

    private void showHeroes(ISFSObject heroes)
    {
        if (heroes != null)
        {
            // All hero slots are hidden first, so only the heroes present in this data end up
            // visible.
            foreach (var item in heroMap.Values)
            {
                item.setActive(false);
            }

            string[] keys = heroes.GetKeys();
            foreach (string key in keys)
            {
                int unitId = int.Parse(key);
                string unitIconPath = ResourceManager.Prefabs.UnitIcon.getPrefabPath(unitId);
                // For example, hero id 301 gives type 3. Heroes get no quantity text and level 0,
                // which hides their level text.
                int unitType = unitId / 100;
                heroMap[unitType].set(unitIconPath, string.Empty, 0);
                heroMap[unitType].setActive(true);
            }
        }
    }

    /// <summary>
    /// Type-5 buildings show their remaining health as a floored percentage of the master data's
    /// max hp; for example, hp 750 of 1000 shows "75%". Type-6 buildings show no text. Slot
    /// visibility is left as showUnits set it.
    /// </summary>
    private void showBuildings(ISFSObject buildings)
    {
        if (buildings != null)
        {
            string[] keys = buildings.GetKeys();
            foreach (string key in keys)
            {
                int unitId = int.Parse(key);
                int unitLevel = unitId % 100;
                string unitIconPath = ResourceManager.Prefabs.UnitIcon.getPrefabPath(unitId);
                int unitType = unitId / 1000;
                string hpPercentText = string.Empty;
                if (unitType == 5)
                {
                    MUnit unit = MasterDataController.instance.unitDatas[int.Parse(key)];
                    float maxHp = unit.hp * 1.0f;
                    int hp = buildings.GetInt(key);
                    int hpPercent = Mathf.FloorToInt(hp / maxHp * 100);
                    hpPercentText = hpPercent + "%";
                }
                buildingMap[unitType].set(unitIconPath, hpPercentText, unitLevel);
            }
        }
    }

    private void doScout()
    {
        SoundEffectController.play(SoundType.Button);
        // A closed land shows a blocking notification and sends nothing. An open one covers the
        // screen while the request is pending, and handleScoutMessage hides the cover again on
        // errors.
        if (sfsCampaignLand.isOpen)
        {
            CloudCoverController.show0(CloudCoverController.Anims.cover);

            CampaignBattleMessage.Scout.InputMessage inputMessage = CampaignBattleMessage.Scout.InputMessage.builder().
               withLandId(sfsCampaignLand.LandId).
               build();
            SmartFoxConnection.getIns().sendRealMessage("camp_scout_battle", inputMessage);
        }
        else
        {
            new CampaignLandBlockNotificationAdapter().show();
        }
    }

    /// <summary>
    /// On success, the battle scene opens with an adapter built from the reply. An empty-enemy
    /// error shows its own notice, while overtime and unknown errors both show the overtime notice.
    /// The cover is hidden for those three errors; any other code only destroys the popup.
    /// </summary>
    private void handleScoutMessage(CampaignBattleMessage.Scout.OutputMessage outputMessage)
    {
        if (outputMessage.errorCode == CampaignBattleMessage.Scout.OutputMessage.ErrorCode.NONE)
        {
            RuntimeCenterData.currentBattleAdpater = new TorlaLia.ServerCampaignBattleDataAdapter(outputMessage);
            ScreenManager.ShowBatleScene();
        }
        else if (outputMessage.errorCode == CampaignBattleMessage.Scout.OutputMessage.ErrorCode.ERROR_EMPTY_ENEMY)
        {
            new EmptyUnitEnemyLandClanWarNotify().show();
            CloudCoverController.getIns().hide();
        }
        else if (outputMessage.errorCode == CampaignBattleMessage.Scout.OutputMessage.ErrorCode.ERROR_OVERTIME)
        {
            new OvertimeStartBattleNotificationAdapter(SmartFoxConnection.getIns().userVariableController.nickName).show();
            CloudCoverController.getIns().hide();
        }
        else if (outputMessage.errorCode == CampaignBattleMessage.Scout.OutputMessage.ErrorCode.ERROR_UNKNOW)
        {
            new OvertimeStartBattleNotificationAdapter(SmartFoxConnection.getIns().userVariableController.nickName).show();
            CloudCoverController.getIns().hide();
        }
        // Destroying here also runs OnDestroy, which removes this handler and raises the destroyed
        // event.
        Destroy(gameObject);
    }

    [System.Serializable]
    public class UnitItem
    {
        [SerializeField]
        private GameObject itemGroup;

        [SerializeField]
        private UnitIconPlaceHolderBehaviour unitIconPlaceHolderBehaviour;

        [SerializeField]
        private Text levelText;

        [SerializeField]
        private Text quantityText;

        public void set(string iconPrefabPath, string unitQuantity, int unitLevel)
        {
            unitIconPlaceHolderBehaviour.setPrefabPath(iconPrefabPath);
            levelText.text = new LvLanguage().getText() + unitLevel;
            quantityText.text = unitQuantity;
            // A level of zero or less hides the level text; heroes pass 0 here.
            levelText.gameObject.SetActive(unitLevel > 0);
        }

        public void setActive(bool active)
        {
            itemGroup.SetActive(active);
        }
    }

    /// <summary>
    /// Parents the popup under parent, then moves it to the selected object's world position. It
    /// mirrors the popup on an axis when that position lies past two thirds of the screen width or
    /// three fifths of its height. The thresholds use integer division; for example, a 1920-wide
    /// screen gives 1920 / 3 * 2 = 1280, and a 1080-high one gives 1080 / 5 * 3 = 648.
    /// </summary>
    public void setFollowTransform(Transform selectedGameObjectTranform, Transform parent)
    {
        Vector3 position = selectedGameObjectTranform.position;

        transform.SetParent(parent, false);
        campaignScoutViewTransform.position = position;

        Vector3 scale = Vector3.one;
        if (position.x > Screen.width / 3 * 2)
        {
            scale.x = -1;
        }

        if (position.y > Screen.height / 5 * 3)
        {
            scale.y = -1;
        }

        campaignScoutContentViewTransform.localScale = scale;
        campaignScoutViewTransform.localScale = scale;
    }

    public class OnCampaignScoutViewDestroyedEvent : UnityEvent
    { }
}
