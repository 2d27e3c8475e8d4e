/*
 * Keeps one campaign land's on-map visual in step with the clan data held by ClanManager and the
 * SmartFox clan room. updateUI runs on enable and whenever a clan-room variable named after this
 * GameObject changes. It reads the land record by that name and rebuilds the CampaignLand child
 * when land_type changes. Type 4 lands fade in their foot sprites and add roads to the
 * controller's road list; other lands show a health bar and an attacking marker. showBtnScoutLand
 * fills the controller's shared scout panel with enemy units, heroes, gates and towers, and
 * ClickOnCampaignLandHandler, added to each spawned visual, opens that panel on click.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using Sfs2X;
using Sfs2X.  Core;
using Sfs2X.Entities;
using Sfs2X. Entities.Data;
using Sfs2X.Entities.Variables;
using System;
using System.Collections;
using Sfs2X.Logging;

public class CampaignLandManager : MonoBehaviour
{
    /// <summary>
    /// Set in Start only while connected; OnDestroy removes the listener only when this was set.
    /// </summary>
    private SmartFox sfs;
    /// <summary>
    /// Land record from ClanManager, refreshed on every updateUI; it stays null when ClanManager
    /// has no entry for this name.
    /// </summary>
    public ISFSObject data;
    [HeaderAttribute("Prefabs")]
    public GameObject prefab_UnitCampaign;

    [HideInInspectorAttribute]
    public Transform myTransform;

    private CampaignLand l;
    /// <summary>
    /// -1 means no visual has been built yet, or that it was torn down after a camp_id update;
    /// otherwise it holds the land_type the current child was built from.
    /// </summary>
    private int originLandType = -1;

    private CampaignSceneController _controller;

    // Use this for initialization
    void Start()
    {
        if (SmartFoxConnection.isConnected)
        {
            this.sfs = SmartFoxConnection.getConnection();
            this.sfs.AddEventListener(SFSEvent.ROOM_VARIABLES_UPDATE, handleRoomVariablesUpdate);
        }
    }

    /// <summary>
    /// Looked up once on first use, then cached.
    /// </summary>
    public CampaignSceneController controller
    {
        get
        {
            if (this._controller == null)
            {
                this._controller = FindObjectOfType<CampaignSceneController>();
            }
            return this._controller;
        }
    }

    /// <summary>
    /// OnEnable runs before Start, so the first updateUI happens here, before the room-variable
    /// listener is registered.
    /// </summary>
    void OnEnable()
    {
        this.myTransform = this.transform;
        prefab_UnitCampaign = Resources.Load<GameObject>("Prefabs/CampaignMap/SelectedLand/UnitItem");

        if (SmartFoxConnection.isConnected)
        {
            updateUI();
        }
    }

    void OnDestroy()
    {
        if (this.sfs != null)
        {
            this.sfs.RemoveEventListener(SFSEvent.ROOM_VARIABLES_UPDATE, this.handleRoomVariablesUpdate);
        }
    }
    /// <summary>
    /// Only rooms in the "clan" group are handled, and each changed variable name is checked
    /// against three patterns.
    /// </summary>
    private void handleRoomVariablesUpdate(BaseEvent e)
    {
        Room room = e.Params["room"] as Room;
        ArrayList changedVars = e.Params["changedVars"] as ArrayList;

        if ("clan".Equals(room.GroupId))
        {
            foreach (string item in changedVars)
            {
                if (this.name.Equals(item))
                {
                    updateUI();
                }
                // The attack variable key is clan tag + "_" + land name + "_attacking"; for
                // example, tag "AB" and land "12" give "AB_12_attacking".
                if (ScreenManager.currentSceneName.Equals("CampaignScene") && item.Equals(ClanManager.getIns().getClanTag() + "_" + this.name + "_attacking"))
                {
                    // A present variable means an attack is under way; when it is deleted,
                    // GetVariable returns null and the marker is cleared.
                    if (room.GetVariable(item) != null)
                    {
                        RoomVariable variable = room.GetVariable(item);
                        ISFSObject obj = variable.GetSFSObjectValue();
                        string landName = obj.GetUtfString("n");
                        // The notification fires only when the attacker in "u" is not the local
                        // user; "n" supplies the land name and this land's data supplies "name".
                        if (!(obj.GetUtfString("u").Equals(SmartFoxConnection.getMe().Name)))
                        {
                            string username = this.data.GetUtfString("name");
                            new CampaignLandIsAttackingByOtherUserNotificationAdapter(landName, username).show();
                        }
                        this.l.showIsAttacking(true);
                    }
                    else
                    {
                        this.l.showIsAttacking(false);
                    }
                }

                // Any changed variable whose name contains "camp_id" and holds a value of zero or
                // less resets originLandType and destroys the child visual, so the next updateUI
                // builds a fresh one.
                if (item.Contains("camp_id") && room.GetVariable(item).GetIntValue() <= 0)
                {
                    this.originLandType = -1;
                    if (this.myTransform.Find(this.name) != null)
                    {
                        Destroy(this.myTransform.Find(this.name).gameObject);
                    }

                }
            }
        }
    }

    void updateUI()
    {
        this.data = ClanManager.getIns().getLandData(this.name);
        if (this.data != null)
        {
            int landType = this.data.GetInt("land_type");

            // The visual is rebuilt only on the first build or when land_type differs from the one
            // it was built with. The old child is found by name, which works because it is renamed
            // at the step below.
            if (originLandType == -1 || originLandType != landType)
            {
                if (this.originLandType != -1)
                {
                    Destroy(this.myTransform.Find(this.name).gameObject);
                }
                GameObject go_Land = LandManager.InstantiateLandCampaign(landType, this.myTransform);
                go_Land.transform.localPosition = Vector3.zero;
                go_Land.transform.localScale = Vector3.one;
                this.l = go_Land.GetComponent<CampaignLand>();
                this.l.setData(this.data);
                addEventOnLandHandler(go_Land);
                // Naming the child after this manager lets Find(this.name) locate it later.
                go_Land.name = this.name;
                // The firework plays on every rebuild except a first build where the saved winning
                // land id differs from this land's number, which must parse as an int. Playing it
                // resets the saved id to 0.
                if (!(this.originLandType == -1 && PreferenceManager.getLandIdWin() != int.Parse(this.name)))
                {
                    PreferenceManager.saveLandIdWin(0);
                    this.showEffWonLandId();
                }
                this.originLandType = landType;
            }
            Transform foots = this.myTransform.Find("Foots");

            //Vụt trống
            if (landType == 4)
            {
                blurFoot(foots, 1f);
                this.refreshRoadLists();

                // If click on land then set go_ScoutLand.SetActive(false)
                if (this.controller.selectedLand != null && this.controller.selectedLand == this)
                {
                    this.controller.go_ScoutLand.SetActive(false);
                }
            }
            else
            {
                //Vụt thường
                ISFSObject startEnemy = SFSObject.NewFromJsonData(this.data.GetUtfString("start_enemy"));
                ISFSObject enemy = SFSObject.NewFromJsonData(this.data.GetUtfString("enemy"));
                float l1 = calHealth(startEnemy);
                float l2 = calHealth(enemy);
                float l3 = l2 / l1;
                this.l.showHealthBar(l3);
                //Neu dang co nguoi danh thi hien thi hieu chinh
                if (ClanManager.getIns().clanRoom.GetVariable(ClanManager.getIns().getClanTag() + "_" + this.name + "_attacking") != null)
                {
                    this.l.showIsAttacking(true);
                }
                else
                {
                    this.l.showIsAttacking(false);
                }

                blurFoot(foots, 0.6f);

                // If click on land and go_ScoutLand is effect then show button scout land
                if (this.controller.selectedLand != null && this.controller.selectedLand == this && this.controller.go_ScoutLand.activeInHierarchy)
                {
                    this.showBtnScoutLand();
                }
            }
        }
    }

    /// <summary>
    /// Returns null when no attack variable exists for this land.
    /// </summary>
    public RoomVariable checkLandIsAttacking()
    {
        return ClanManager.getIns().clanRoom.GetVariable(ClanManager.getIns().getClanTag() + "_" + this.name + "_attacking");
    }

    /// <summary>
    /// Merges the unit, hero and building sections into one object keyed by type id. Later sections
    /// overwrite equal keys, in the order unit, hero, building. It then sums a strength score per
    /// entry, and types not handled by the switch add nothing.
    /// </summary>
    public float calHealth(ISFSObject enemy)
    {
        ISFSObject enemyUnit = enemy.ContainsKey("unit") ? enemy.GetSFSObject("unit") : SFSObject.NewInstance();
        ISFSObject enemyHero = enemy.ContainsKey("hero") ? enemy.GetSFSObject("hero") : SFSObject.NewInstance();
        ISFSObject enemyBuilding = enemy.ContainsKey("building") ? enemy.GetSFSObject("building") : SFSObject.NewInstance();

        ISFSObject enemies = SFSObject.NewInstance();
        foreach (string key in enemyUnit.GetKeys())
        {
            enemies.PutInt(key, enemyUnit.GetInt(key));
        }

        if (enemyHero != null)
        {
            foreach (string key in enemyHero.GetKeys())
            {
                enemies.PutSFSObject(key, enemyHero.GetSFSObject(key));
            }
        }

        if (enemyBuilding != null)
        {
            foreach (string key in enemyBuilding.GetKeys())
            {
                enemies.PutInt(key, enemyBuilding.GetInt(key));
            }
        }

        int health = 0;

        int l2 = 0;

        foreach (var key in enemies.GetKeys())
        {
            // Every key must be an integer string, or int.Parse throws.
            int unitType = int.Parse(key);
            switch ((ArmyType)UnitManager.getArmyType(unitType))
            {
                case ArmyType.Building:
                    int l3 = enemies.GetInt(key);
                    // A building value of exactly 1000000000 adds a flat 10.
                    if (l3 == 1000000000) // Thanh Chắn
                    {
                        health += 10;
                    }
                    else // Thường
                    {
                        var gateInfo = RuntimeCenterData.GATE.GetSFSObject(key);
                        float m = gateInfo.GetInt("hp") * 1f;
                        // Other buildings score by integer percent of gate hp, then by a tenth of
                        // that; for example, 750 of 1000 hp gives 75, and 75 * 10 / 100 gives 7.
                        int n = Mathf.FloorToInt(l3/ m * 100);
                        health += n * 10 / 100;
                    }
                    break;
                case ArmyType.DECORATION:
                    break;
                case ArmyType.Infantry:
                case ArmyType.Skirmisher:
                case ArmyType.Cavalry:
                case ArmyType.Supporter:
                    if (HeroManager.isHero(unitType))
                    {
                        // Each hero adds a flat 4, whatever its stored value.
                        health += 4;
                    }
                    else
                    {
                        l2 = enemies.GetInt(key);

                        int size = RuntimeCenterData.UNIT.GetSFSObject(key).GetInt("unit_size");

                        int lv = UnitManager.getLv(unitType);

                        // Below level 50 the raw count is added; at 50 or above it is multiplied
                        // by unit_size, so 20 units of size 5 add 100.
                        if (lv < 50)
                        {
                            health += l2;
                        }
                        else
                        {
                            health += l2 * size;
                        }
                    }
                    break;
            }
        }
        return health;
    }

    private void addEventOnLandHandler(GameObject go)
    {
        ClickOnCampaignLandHandler l = go.AddComponent<ClickOnCampaignLandHandler>();
        l.land = this;

        go.AddComponent<CampaignScenePanCam>();
    }

    /// <summary>
    /// Replaces only the alpha of each SpriteRenderer under foots and keeps RGB; a null foots does
    /// nothing.
    /// </summary>
    private void blurFoot(Transform foots, float a)
    {
        if (foots == null)
        {
            return;
        }
        SpriteRenderer[] sprs = foots.gameObject.GetComponentsInChildren<SpriteRenderer>();
        foreach (SpriteRenderer spr in sprs)
        {
            spr.color = new Color(spr.color.r, spr.color.g, spr.color.b, a);
        }
    }

    private void refreshRoadLists()
    {
        Transform foots = this.transform.Find("Foots");
        if (foots == null)
        {
            return;
        }
        // The PlayerPrefs flag makes the road list clear only once, until the flag is reset to 0
        // elsewhere. Later calls only append names, and the Contains check keeps those names
        // unique.
        if (PlayerPrefs.GetInt("refreshRoadList") == 0)
        {
            this.controller.roadList.Clear();
            PlayerPrefs.SetInt("refreshRoadList", 1);
        }

        for (int i = 0; i < foots.childCount; i++)
        {
            if (!this.controller.roadList.Contains(foots.GetChild(i).name))
            {
                this.controller.roadList.Add(foots.GetChild(i).name);
            }
        }
    }

    /// <summary>
    /// Type 4 lands hide the panel instead. Otherwise the camera moves, the header shows
    /// "point/start_point" (such as "30/100"), old items are cleared and new items are spawned.
    /// </summary>
    public void showBtnScoutLand()
    {
        if (this.data.GetInt("land_type") == 4)
        {
            this.controller.go_ScoutLand.SetActive(false);
            return;
        }

        this.controller.mainCam.setPosScoutLand();

        this.controller.go_ScoutLand.transform.Find("Content/Title/ClanPoint").GetComponent<UnityEngine.UI.Text>().text = data.GetInt("point").ToString() + "/" + data.GetInt("start_point").ToString();

        GameObject go_UnitParent = this.controller.go_ScoutLand.transform.Find("Content/Units").gameObject;

        // Destroy is deferred to the end of the frame, so childCount and the indices stay stable
        // during this loop.
        for (int i = 0; i < go_UnitParent.transform.childCount; i++)
        {
            Destroy(go_UnitParent.transform.GetChild(i).gameObject);
        }

        var unitA = this.data.GetUtfString("enemy");

        var unitB = SFSObject.NewFromJsonData(unitA);

        var unitC = unitB.GetSFSObject("unit");

        var unitCKeys = unitC != null ? unitC.GetKeys() : new string[0];

        int key = 0;
        int value = 0;
        int level = 0;

        for (int i = 0; i < unitCKeys.Length; i++)
        {
            // Unit keys are type * 100 + level, with levels of 50 or more marking the second tier.
            // Key 1253 becomes type 12 at level 3 with item type 2; key 1207 becomes type 12 at
            // level 7 with item type 1. Entries with a zero count are skipped.
            key = int.Parse((unitCKeys[i]).ToString());
            value = unitC.GetInt(key.ToString());
            if (value == 0)
            {
                continue;
            }
            level = key % 100;
            if (level >= 50)
            {
                this.bornUnitItem(key / 100, level - 50, value, 2, go_UnitParent);
            }
            else
            {
                this.bornUnitItem(key / 100, level, value, 1, go_UnitParent);
            }
        }

        // Hero keys are used directly as the unit type with level 1; item type 5 hides the count
        // text.
        var unitD = unitB.GetSFSObject("hero");

        if (unitD != null)
        {
            unitCKeys = unitD.GetKeys();

            for (int i = 0; i < unitCKeys.Length; i++)
            {
                key = int.Parse((unitCKeys[i]).ToString());

                this.bornUnitItem(key, 1, value, 5, go_UnitParent);
            }
        }

        if (unitB.ContainsKey("building"))
        {
            ISFSObject unitE = unitB.GetSFSObject("building");
            if (unitE != null)
            {
                foreach (string unitEKey in unitE.GetKeys())
                {
                    key = int.Parse(unitEKey);
                    value = unitE.GetInt(unitEKey);
                    level = UnitManager.getLv(key);
                    if (value == 0)
                    {
                        continue;
                    }
                    // Keys 5001–5999 are gates: 5203 / 100 - 50 gives "Gate_2", and the value
                    // becomes an integer percent of gate hp, with exactly 1000000000 shown as 100.
                    // Keys 6001–6999 are towers: 6105 gives "Tower_1". All other keys are ignored.
                    if (key > 5000 && key < 6000)
                    {
                        if (value == 1000000000) // Thanh Chắn
                        {
                            value = 100;
                        }
                        else // Thường
                        {
                            var gateInfo = RuntimeCenterData.GATE.GetSFSObject(key + "");
                            float m = gateInfo.GetInt("hp") * 1f;
                            int n = Mathf.FloorToInt(value / m * 100);
                            value = n;
                        }
                        this.bornUnitItem(key / 100 - 50, level, value, 3, go_UnitParent);
                    }
                    else if (key > 6000 && key < 7000)
                    {
                        this.bornUnitItem(key / 100 - 60, level, value, 4, go_UnitParent);
                    }

                }
            }
        }
        // The panel is shown only after its list is rebuilt.
        this.controller.go_ScoutLand.SetActive(true);
    }

    /// <summary>
    /// Item types: 1 is a unit below level 50, 2 a unit at level 50 or above, 3 a gate, 4 a tower
    /// and 5 a hero. Units and heroes use "Head" icons, while gates and towers use "Gate_" and
    /// "Tower_" icons.
    /// </summary>
    void bornUnitItem(int unitType, int level, int quantity, int type, GameObject go_UnitParent)
    {
        GameObject unitItem = Instantiate(prefab_UnitCampaign, go_UnitParent.transform);
        Image icon = unitItem.transform.Find("Icon").GetComponent<Image>();
        // Second-tier units get background "b4"; every other item gets "b1".
        int background = type == 2 ? 4 : 1;
        string name = "";
        switch (type)
        {
            case 1:
                name = "Head" + unitType;
                break;
            case 2:
                name = "Head" + unitType;
                break;
            case 5:
                name = "Head" + unitType;
                break;
            case 3:
                name = "Gate_" + unitType;
                break;
            case 4:
                name = "Tower_" + unitType;
                break;
        }
        icon.sprite = HQUnlockAtlas.getBuildingSprite(name);

        unitItem.GetComponent<Image>().sprite = AtlasController.instance.uiAtlas.getSpriteByName("b" + background.ToString());

        if (type == 5)
        {
            unitItem.transform.Find("Text").gameObject.SetActive(false);
        }
        else
        {
            unitItem.transform.Find("Text").gameObject.SetActive(type == 4 ? false : true);
            // Gates show their count as a percent; towers and heroes hide the count text entirely.
            unitItem.transform.Find("Text").GetComponent<Text>().text = type == 3 ? quantity + "%" : string.Empty + quantity;
        }
        // Heroes hide the level label; every other item shows "Lv." plus its level.
        unitItem.transform.Find("Level").gameObject.SetActive(type == 5 ? false : true);
        unitItem.transform.Find("Level").GetComponent<Text>().text = "Lv." + level;
    }

    private void showEffWonLandId()
    {
        GameObject fw = ResourceManager.createGameObject("Prefabs/WorldMap/Effect/FireWork", this.myTransform);
        fw.transform.position = this.myTransform.position;
        // The firework removes itself after 3 seconds.
        Destroy(fw, 3f);
    }
}

/// <summary>
/// Added to each spawned land visual by addEventOnLandHandler, which sets land to the owning
/// manager.
/// </summary>
public class ClickOnCampaignLandHandler : MonoBehaviour, IPointerClickHandler
{
    public CampaignLandManager land;

    private CampaignSceneController controller;

    // Use this for initialization
    void Start()
    {
        if (this.controller == null)
        {
            this.controller = GameObject.FindObjectOfType<CampaignSceneController>();
            if (this.controller == null)
            {
                Debug.LogError("ClickOnUnitHandler - this.campaignSceneController == null.");
            }
        }
    }

    /// <summary>
    /// First deselects the previous selection's visual, found by name under its manager. A null
    /// land hands the click to the controller's clickOn; otherwise it plays a sound, punches the
    /// scale, selects this visual, stores the manager as selectedLand and fills the scout panel.
    /// </summary>
    public void OnPointerClick(PointerEventData eventData)
    {
        if (this.controller.selectedLand != null)
        {
            Transform selectedVisual = this.controller.selectedLand.myTransform.Find(this.controller.selectedLand.name);
            CampaignLand l = selectedVisual != null ? selectedVisual.GetComponent<CampaignLand>() : null;
            if (l != null)
            {
                l.Selected(false);
            }
        }
        if (this.land == null)
        {
            this.controller.clickOn(this.gameObject);
        }
        else
        {
            SoundEffectController.spawn0(SoundType.Building_Button, false);
            GameUtils.punchScalePopup(this.gameObject);

            this.gameObject.GetComponent<CampaignLand>().Selected(true);

            this.controller.selectedLand = this.land;

            this.land.showBtnScoutLand();
        }
    }
}
