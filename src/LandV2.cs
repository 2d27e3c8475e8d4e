/*
 * Holds one world-map land slot, identified by its transform's name, and keeps its displayed Land
 * in step with the data in RuntimeCenterData.lands. setData compares type and level and sets
 * isChangeData. loadSprite then destroys the old Land and starts an async prefab load, and
 * updateMe, polled from outside, instantiates the prefab once it has arrived. For type 3 (black
 * fortress) lands, rewards the player already owns are removed and a gold boost entry is added or
 * dropped. Pending Invoke calls are cancelled when the object is disabled.
 */
using Sfs2X.Entities.Data;
using System;
using UnityEngine;

[Serializable]
public class LandV2 : MonoBehaviour
{
    public Transform myTransform;
    public ISFSObject landData;
    public EnvironmentLand env;
    public Land l;
    public LandState landState;
    public int level;
    public int type;
    /// <summary>
    /// Id of the land most recently won, read from preferences in reload; 0 means none.
    /// </summary>
    private int lastestLandIDWin = 0;
    public bool isChangeData = false;

    [Header("Load Async Land")]
    private PrefabDefine prefabDefine;
    private string path;

    public bool isFinished;

    private bool playAnimAppear;

    /// <summary>
    /// Never returns null: with no land data or no "reward" entry, it returns a fresh empty
    /// SFSObject.
    /// </summary>
    public ISFSObject reward
    {
        get
        {
            if (this.landData == null)
            {
                return SFSObject.NewInstance();
            }
            var reward = this.landData.GetSFSObject("reward");
            if (reward == null)
            {
                return SFSObject.NewInstance();
            }
            return reward;
        }
    }

    /// <summary>
    /// "Home" maps to 0; any other name must parse as an integer, or int.Parse throws.
    /// </summary>
    public int id
    {
        get
        {
            if (this.myTransform.name.Equals("Home"))
            {
                return 0;
            }
            return int.Parse(this.myTransform.name);
        }
    }

    /// <summary>
    /// Integer division drops the last digit, e.g. id 123 gives region 12 and rada 1.
    /// </summary>
    public int regionId
    {
        get
        {
            return this.id / 10;
        }
    }

    public int rada
    {
        get
        {
            return this.id / 100;
        }
    }

    /// <summary>
    /// A land is shown only while setData has found an entry for its id.
    /// </summary>
    public bool visible
    {
        get
        {
            return this.landData != null;
        }
    }


    public void initData()
    {
        this.setData(RuntimeCenterData.lands);
    }

    /// <summary>
    /// Sets isChangeData when type or level differ from the stored values, when the spawned Land's
    /// type no longer matches, or when the entry vanished while a Land still exists. landData is
    /// replaced only on a type or level change.
    /// </summary>
    public void setData(ISFSObject data)
    {
        ISFSObject oneLand = data.GetSFSObject(this.id.ToString());
        if (oneLand != null)
        {
            int tempType = oneLand.GetInt("type");
            int tempLevel = oneLand.GetInt(GameDefine.Land.L_LV_INT);
            if (this.type != tempType || this.level != tempLevel)
            {
                this.landData = oneLand;
                this.type = tempType;
                this.level = tempLevel;
                this.isChangeData = true;
            }
            else
            {
                if (this.l != null && this.type != this.l.type)
                {
                    this.isChangeData = true;
                }
                else
                {
                    this.isChangeData = false;
                }
            }
        }
        else
        {
            // A missing entry counts as a change only if there is a spawned Land to remove.
            this.landData = null;
            if (this.l != null)
            {
                this.isChangeData = true;
            }
            else
            {
                this.isChangeData = false;
            }
        }
        // Type 3 is the black fortress, whose rewards are refreshed on every setData call.
        if (this.type == 3)
        {
            this.setData4BlackFortress();
        }
    }

    private void setData4BlackFortress()
    {
        this.updateReward4BlackFortress();
    }

    /// <summary>
    /// Requires the id to exist in BLACKFORTRESS, BLACKFORTRESS_ARMY_DATA and
    /// RuntimeCenterData.lands; otherwise the GetSFSObject results are null and dereferenced.
    /// </summary>
    public void updateReward4BlackFortress()
    {
        if (this.landData == null)
        {
            return;
        }
        ISFSObject landFromBlackFortress = RuntimeCenterData.BLACKFORTRESS.GetSFSObject(this.id.ToString());
        ISFSObject armyFromBlackFortress = RuntimeCenterData.BLACKFORTRESS_ARMY_DATA.GetSFSObject(this.id.ToString());
        ISFSObject dataReward = landFromBlackFortress.GetSFSObject("reward");
        // Keys are copied to an array first, so removing elements inside the loop does not disturb
        // iteration.
        string[] keys = dataReward.GetKeys();
        string k = string.Empty;
        string rewardCode = string.Empty;
        for (int i = 0; i < keys.Length; i++)
        {
            k = keys[i];
            if (k.Equals(ResourceType.materials.ToString()) || k.Equals(ResourceType.gems.ToString()))
            {
                continue;
            }
            // Reward values are numeric ids; they are turned into strings to look up the player's
            // owned collections.
            rewardCode = dataReward.GetInt(k).ToString();
            if (k.Equals(ResourceType.spell.ToString()))
            {
                if (RuntimeCenterData.myspellData.ContainsKey(rewardCode))
                {
                    dataReward.RemoveElement(k);
                }
            }
            else if (k.Equals(ResourceType.unit.ToString()))
            {
                if (UnitManager.instance.myunitsData.ContainsKey(rewardCode))
                {
                    dataReward.RemoveElement(k);
                }
            }
            else if (k.Equals(ResourceType.hero.ToString()))
            {
                if (RuntimeCenterData.myheroesData.ContainsKey(rewardCode))
                {
                    dataReward.RemoveElement(k);
                }
            }
            else if (k.Equals(ResourceType.gold.ToString()))
            {
                // Example: gold 100 with a rate of 0.25 gives a gold_boost of CeilToInt(25.0) =
                // 25; without a boost any earlier gold_boost entry is removed.
                if (UserController.hasBoostReward(SmartFoxConnection.getMe()))
                {
                    int rewardGold = Mathf.CeilToInt(dataReward.GetInt("gold") * BattleConstant.getFloat("Boost Battle Reward Rate"));
                    dataReward.PutInt("gold_boost", rewardGold);
                }
                else
                {
                    dataReward.RemoveElement("gold_boost");
                }
            }
        }
        // Level and name come from the army data and overwrite the stored land level, so a later
        // setData may see a level change.
        this.level = armyFromBlackFortress.GetInt("level");
        this.landData.PutUtfString(GameDefine.Land.L_NAME_STRING, armyFromBlackFortress.GetUtfString("name"));
        this.landData.PutInt(GameDefine.Land.L_LV_INT, this.level);
        // The filtered reward is written both to the shared lands data and to this slot's copy.
        RuntimeCenterData.lands.GetSFSObject(this.id.ToString()).PutSFSObject("reward", dataReward);
        this.landData.PutSFSObject("reward", dataReward);
    }

    /// <summary>
    /// Does nothing unless setData flagged a change. A black fortress Land plays its WipeOut
    /// animation first and is replaced after 1.34 seconds.
    /// </summary>
    public void loadSprite()
    {
        if (this.isChangeData)
        {
            if (this.l != null)
            {
                if (this.l.type == 3)
                {
                    this.l.playAnim("WipeOut");
                    Invoke("bornLandFromBlackFortress", 1.34f);
                }
                else
                {
                    this.bornLand(true);
                }

            }
            else
            {
                this.bornLand(false);
            }
        }
    }

    private void bornLandFromBlackFortress()
    {
        this.bornLand(true);
    }

    /// <summary>
    /// The old Land is destroyed before loading. isChangeData is cleared even when the land is
    /// invisible and nothing is loaded.
    /// </summary>
    private void bornLand(bool playAnim)
    {
        if (this.l != null)
        {
            Destroy(this.l.gameObject);
        }

        this.playAnimAppear = playAnim;
        if (this.visible)
        {
            this.isFinished = false;

            this.prefabDefine = null;
            this.path = "Prefabs/WorldMap/Land/" + LandManager.getLandTypeName(this.type);

            // The load runs in the background; updateMe finishes the job once prefabDefine.prefab
            // is set.
            this.prefabDefine = PrefabControllerV2.instance.loadPrefab(path, true);
        }
        this.isChangeData = false;
    }

    public void updateMe()
    {
        // isFinished makes each load spawn the Land only once.
        if (prefabDefine != null && prefabDefine.prefab != null && !this.isFinished)
        {
            this.isFinished = true;
            this.showLand();
        }
    }

    private void showLand()
    {
        var landItem = LandManager.InstantiateLand(this.landData, this.prefabDefine.prefab, myTransform);
        // Position and scale are reset to zero and one after parenting, so the Land sits at the
        // slot's origin.
        new SetParentJob(landItem.transform, myTransform, false, false).exe();
        landItem.AddComponent<WorldMapPanCam>();
        this.l = landItem.GetComponent<Land>();
        if (this.playAnimAppear)
        {
            this.l.playAnim("Appear");
        }
        this.l.landV2 = this;
        this.setState(LandState.Normal);
        landItem.transform.localPosition = Vector3.zero;
        landItem.transform.localScale = Vector3.one;
        this.onSpriteLoaded();
    }

    private void onSpriteLoaded()
    {
        // Shows the guide on the land that was last won.
        if (this.lastestLandIDWin > 0 && this.lastestLandIDWin == this.id)
        {
            WorldMapSceneController.instance.showGuide(this.id);
        }
        if (WorldMapSceneController.instance != null)
        {
            // The two tutorial checks are tried in order, and the first that returns true stops
            // further processing.
            if (TutorialFlowController.Instance.forceATKFirstBlackFortress(this, this.l.gameObject))
            {
                return;
            }


            if(TutorialFlowController.Instance.forceATKSecondBlackFortress(this, this.l.gameObject))
            {
                return;
            }
        }
    }

    /// <summary>
    /// Reloads and redraws this land only when it belongs to the unlocked region.
    /// </summary>
    public void unlock(int regionId)
    {
        if (this.regionId == regionId)
        {
            this.initData();
            this.loadSprite();
        }
    }

    /// <summary>
    /// Requires a spawned Land, since l is dereferenced. landData is overwritten even if setData
    /// found no change.
    /// </summary>
    public void changeEnemy(int id, ISFSObject data)
    {
        if (this.id == id)
        {
            this.setData(data);
            this.landData = data.GetSFSObject(this.id.ToString());
            this.l.setSFSOject(this.landData);
            this.setState(LandState.Normal);
        }
    }

    public void setSelected(bool select)
    {
        if (this.l != null)
        {
            this.l.Selected(select);
        }
    }

    public void setState(LandState state)
    {
        this.landState = state;
    }

    void Start()
    {
        WorldMapSceneController.instance.addLand(this);
    }

    void OnEnable()
    {
        // The Home slot has no numbered data entry, so it is never reloaded.
        if (this.name.Equals("Home"))
        {
            return;
        }

        this.reload();
    }

    public void reload()
    {
        this.initData();
        this.lastestLandIDWin = PreferenceManager.getLandIdWin();

        if (this.l == null)
        {
            this.loadSprite();
        }
        else
        {
            // When returning to the map after winning this land, the saved id is cleared and the
            // win effect plays, and the redraw waits 3 seconds so the effect is visible first.
            if (this.lastestLandIDWin > 0 && this.lastestLandIDWin == this.id)
            {
                PreferenceManager.saveLandIdWin(0);
                WorldMapSceneController.instance.showEffWonLandId(this);
                Invoke("loadSprite", 3.0f);
            }
            else
            {
                this.loadSprite();
            }
        }
    }

    void OnDisable()
    {
        // Cancels pending loadSprite or bornLandFromBlackFortress calls, so they do not fire while
        // the object is disabled.
        CancelInvoke();
    }
}
