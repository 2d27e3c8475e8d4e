/*
 * Shows one land on a clan war map: its terrain sprite, name, level digits, points, health bar,
 * attack marker and selection. Its landId and slot come from the parent slot GameObject and are
 * cached on first read. init fixes the "atkland" or "defland" prefix and registers with
 * ClanCampaignManager, which then pushes data changes, attack state, wins and completion through
 * the IClanLandCallback methods. Data arrives through setData from the slot, or through updateData
 * from those callbacks. Clicks clear selection across the map and open CampaignScoutLandPopup for
 * non-village lands.
 */
using Sfs2X.Entities.Data;
using System;
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class ClanWarLand : MonoBehaviour, IClanLandCallback
{
    public Animator anim;
    private ClanWarLandSlot _landslot;

    public Image image;
    public Image landLevel0;
    public Image landLevel1;
    public Image landLevel2;
    public Image landLevelPanel;

    public GameObject underAttack;
    public GameObject go_Selected;

    public TextMeshProUGUI landPoint;
    public TextMeshProUGUI landName;
    public GameObject healthBar;
    public RectTransform progress;

    GameObject fireWork;

    /// <summary>
    /// -1 means not read yet. The parent's name is parsed on first access, so the parent must be
    /// named with an integer.
    /// </summary>
    private int _landId = -1;
    private ISFSObject data;
    private ClanWarLandType landType;
    private int point;

    public ClanWarMap map;
    public int landLevel { get; private set; }
    public int landId
    {
        get
        {
            if (_landId == -1)
            {
                _landId = int.Parse(transform.parent.name);
            }
            return _landId;
        }
    }
    private ClanWarLandSlot landslot
    {
        get
        {
            if (_landslot == null)
            {
                _landslot = transform.parent.GetComponent<ClanWarLandSlot>();
            }
            return _landslot;
        }
    }
    public bool isAtkMap = false;
    bool isInit = false;
    private string prefix = string.Empty;//def or atk

    /// <summary>
    /// Re-registers only after init has run with a positive landId, so a land that was disabled and
    /// enabled again keeps getting updates.
    /// </summary>
    private void OnEnable()
    {
        if (isInit)
        {
            ClanCampaignManager.instance.addClanCampaignCallback(this, landId, prefix);
        }
    }
    public void init(bool isAtk)
    {
        this.isAtkMap = isAtk;
        prefix = isAtkMap ? "atkland" : "defland";
        if (landId > 0)
        {
            isInit = true;
            ClanCampaignManager.instance.addClanCampaignCallback(this, landId, prefix);
        }
    }
    private void OnDisable()
    {
        if (landId > 0)
        {
            ClanCampaignManager.instance.removeClanCampaignCallback(this);
        }
    }
    public void setData(int level, int point, string name, ClanWarLandType landType, ISFSObject data)
    {
        this.landType = landType;
        this.landLevel = level;
        this.point = point;
        this.data = data;

        showName(name);
        showImage();
        showLevel();
        showPoint(point);

        // Villages skip calHealth: they show a full (hidden) health bar and no attack marker.
        if (landType == ClanWarLandType.VILLAGE)
        {
            showHealthBar(1f);
            showIsAttacking(false);
            return;
        }

        calHealth(data);
    }
    /// <summary>
    /// A village has level 0, 0 points and no name, and uses an empty data object.
    /// </summary>
    public void setDataVillage()
    {
        setData(0, 0, string.Empty, ClanWarLandType.VILLAGE, SFSObject.NewInstance());
    }
    /// <summary>
    /// Used for server pushes: reads land_type, level, start_point and name from the data, then
    /// redraws everything, health included.
    /// </summary>
    public void updateData(ISFSObject data)
    {
        this.data = data;
        landType = castToEnumType(data.GetInt("land_type"));
        landLevel = data.GetInt("level");
        point = data.GetInt("start_point");
        showName(data.GetUtfString("name"));
        showImage();
        showLevel();
        showPoint(point);
        calHealth(data);
    }
    private void showName(string name)
    {
        if (landType == ClanWarLandType.VILLAGE)
        {
            landName.gameObject.SetActive(false);
            return;
        }
        landName.text = name;
    }
    private void showLevel()
    {
        if (landType == ClanWarLandType.VILLAGE)
        {
            landLevel0.gameObject.SetActive(false);
            landLevel1.gameObject.SetActive(false);
            landLevel2.gameObject.SetActive(false);
            landLevelPanel.gameObject.SetActive(false);
            landPoint.gameObject.SetActive(false);
            return;
        }
        // Two-digit levels use two digit images. Level 12 shows sprite 1 in landLevel1 and sprite
        // 2 in landLevel2.
        if (landLevel > 9)
        {
            landLevel2.gameObject.SetActive(true);
            landLevel1.gameObject.SetActive(true);
            landLevel0.gameObject.SetActive(false);

            landLevel1.sprite = AtlasController.instance.numAtlasWorldMap.getSpriteByIndex(landLevel / 10);
            landLevel2.sprite = AtlasController.instance.numAtlasWorldMap.getSpriteByIndex(landLevel % 10);
        }
        else
        {
            landLevel2.gameObject.SetActive(false);
            landLevel1.gameObject.SetActive(false);
            landLevel0.gameObject.SetActive(true);

            landLevel0.sprite = AtlasController.instance.numAtlasWorldMap.getSpriteByIndex(landLevel);
        }
        landLevelPanel.gameObject.SetActive(true);
    }
    /// <summary>
    /// Maps the server's land_type codes to the enum. Any code not listed falls back to VILLAGE.
    /// </summary>
    private ClanWarLandType castToEnumType(int type)
    {
        switch (type)
        {
            case 4: return ClanWarLandType.VILLAGE;
            case 5: return ClanWarLandType.BARRACK;
            case 1: return ClanWarLandType.MERCENARY_CAMP;
            case 3: return ClanWarLandType.ARMORY;
            case 6: return ClanWarLandType.BLACKCASTLE;
            case 0: return ClanWarLandType.CAPITAL;
            case 2: return ClanWarLandType.SHRINE;
            default: return ClanWarLandType.VILLAGE;
        }
    }
    private void showImage()
    {
        // Land 0 always uses the farm sprite, whatever its type.
        if (landId == 0)
        {
            image.sprite = loadSprite("Farm-Blue");
            return;
        }

        switch (landType)
        {
            case ClanWarLandType.VILLAGE:
                image.sprite = loadSprite("Village");
                break;
            case ClanWarLandType.BARRACK:
                image.sprite = loadSprite("Barrack");
                break;
            case ClanWarLandType.MERCENARY_CAMP:
                image.sprite = loadSprite("Mercenary");
                break;
            case ClanWarLandType.ARMORY:
                image.sprite = loadSprite("Armory");
                break;
            case ClanWarLandType.BLACKCASTLE:
                image.sprite = loadSprite("BlackFortress");
                break;
            case ClanWarLandType.CAPITAL:
                image.sprite = loadSprite("Capital");
                break;
            case ClanWarLandType.SHRINE:
                image.sprite = loadSprite("Shrine");
                break;
        }
    }
    private Sprite loadSprite(string name)
    {
        return AtlasController.instance.terrainAtlas.getSpriteByName(name);
    }
    /// <summary>
    /// Health is the remaining enemy strength over the starting strength, both parsed from JSON
    /// strings in the data. 300 of 600 gives 0.5.
    /// </summary>
    private void calHealth(ISFSObject data)
    {
        ISFSObject dataStartEnemy = SFSObject.NewFromJsonData(data.GetUtfString("start_enemy"));
        ISFSObject dataEnemy = SFSObject.NewFromJsonData(data.GetUtfString("enemy"));
        float startHealth = ClanLandUtil.calHealth(dataStartEnemy);
        float health = ClanLandUtil.calHealth(dataEnemy);
        float value = health / (float)startHealth;
        showHealthBar(value);
    }
    public void showHealthBar(float value)
    {
        // Exactly 1 hides the bar. Otherwise the width scales a 35-unit bar, so 0.5 gives 17.5 by
        // 4.
        if (value == 1f)
        {
            healthBar.gameObject.SetActive(false);
        }
        else
        {
            healthBar.gameObject.SetActive(true);
            this.progress.sizeDelta = new Vector2(value * 35f, 4f);
        }
    }
    private void showPoint(int point)
    {
        if (landType == ClanWarLandType.VILLAGE)
        {
            landPoint.gameObject.SetActive(false);
            return;
        }
        landPoint.gameObject.SetActive(true);
        landPoint.text = point.ToString();
    }
    public void showIsAttacking(bool enable)
    {
        this.underAttack.gameObject.SetActive(enable);
    }
    public void showFirework(bool enable)
    {
        // A new firework is created on every call, even when enable is false, and it is destroyed
        // after 10 seconds either way.
        this.fireWork = Instantiate(Resources.Load<GameObject>("Prefabs/CampaignMap/ClanWar/Firework/FireworkUI"));
        new SetParentJob(fireWork.transform, this.transform).exe();
        this.fireWork.gameObject.SetActive(enable);
        Destroy(this.fireWork, 10f);
    }

    public void Selected(bool select)
    {
        go_Selected.SetActive(select);
        if (select)
        {
            anim.Play("Selected");
        }
    }
    /// <summary>
    /// Ignored until the map is set. Otherwise it clears selection on every land of the map,
    /// selects this one, and opens the scout popup unless this land is a village.
    /// </summary>
    public void onClick()
    {
        if (map == null)
        {
            return;
        }

        SoundEffectController.spawn0(SoundType.Button);

        map.notifyOnClickLandHandler(this);
        Selected(true);

        if (landType == ClanWarLandType.VILLAGE)
        {
            return;
        }
        CampaignScoutLandPopup.instance.setFollowTransform(transform.parent, this.map.transform, isAtkMap);
        CampaignScoutLandPopup.instance.setRoadList(this.map.roadList);
        CampaignScoutLandPopup.instance.show(landId, prefix, (int)landType, data);
    }
    public void OnLandDataChanged(int campaignId, int landId, string prefix, ISFSObject landData)
    {
        if (landData != null)
        {
            showIsAttacking(false);
            updateData(landData);
            // Re-shows the popup only if it is already showing this land, so it reflects the new
            // data.
            if (CampaignScoutLandPopup.instance.isShow(landId))
            {
                CampaignScoutLandPopup.instance.setRoadList(this.map.roadList);
                CampaignScoutLandPopup.instance.show(landId, this.prefix, (int)landType, landData);
            }
        }
    }
    public void OnLandIsAttacking(int campaignId, int landId, string prefix, bool landIsAttacking = true)
    {
        showIsAttacking(landIsAttacking);
    }
    /// <summary>
    /// Turns the land into a village at once. On attack maps the firework plays only if the land id
    /// is not yet in the stored win list, and the id is then saved so the firework does not play
    /// again.
    /// </summary>
    public void OnWinLand(int campaignId, int landId, string prefix, ISFSObject landData)
    {
        if (CampaignScoutLandPopup.instance.isShow(landId))
        {
            CampaignScoutLandPopup.instance.setRoadList(this.map.roadList);
            CampaignScoutLandPopup.instance.show(landId, this.prefix, (int)ClanWarLandType.VILLAGE, SFSObject.NewInstance());
        }
        setDataVillage();            
        landslot.becomeToVillage();
        if (prefix.Equals("atkland"))
        {
            string landIds = PreferenceManager.getLandIdsWin();
            if (!landIds.Contains(landId.ToString()))
            {
                PreferenceManager.saveLandIdsWin(landId);
                showFirework(true);
            }
        }
    }

    /// <summary>
    /// Clears the single stored win id when it belongs to this land on an attack map.
    /// </summary>
    public void OnCompletedNotifyAllLands(int campaignId, int landId, string prefix)
    {
        if (PreferenceManager.getLandIdWin() == this.landId && prefix.Equals("atkland"))
        {
            PreferenceManager.saveLandIdWin(0);
        }
    }
}
