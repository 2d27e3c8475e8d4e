/*
 * Renders one entry of a replay list and drives its buttons. The owning dialog assigns dialog,
 * raidResPanel, raidResParent and contentPanel, then calls setDataCampaignReplay or
 * setdataWorldMapRevenge. Both parse the battle JSON into battleData and decide which widgets are
 * visible. From there a diamond defense reward can be claimed with a server message and a
 * fly-to-counter animation. Otherwise the raid result panel can be filled with reward icons, a
 * replay started behind a cloud cover, or a revenge scout launched. battleData is shared by all
 * these paths.
 */
using System.Collections.Generic;
using Sfs2X.Entities.Data;
using UnityEngine;
using UnityEngine.UI;

public class ReplayItem : MonoBehaviour, ICallbackPerform {
    public Text time_text;
    public Text name_text;
    public Image icon;
    public List<Sprite> icons;

    // para revenge
    public GameObject revenge_panel;

    // para log report
    public Text campaignLand_text;

    // ui
    public Image Bg;
    [HideInInspector] public GameObject dialog;
    /// <summary>
    /// Parsed battle record with two added flags; replay hands it to ReplayBattleAdapter and
    /// getRaidRes reads rewards from it.
    /// </summary>
    ISFSObject battleData;
    private ReplayData replayData;

    /// <summary>
    /// Enemy identity cached only when the revenge panel may show; scoutRevenge passes these values
    /// on.
    /// </summary>
    private string enemyTag;
    private int enemyLv;
    private string enemyName;

    public Button btnClaimDefReward;
    public Text textClaimReward;

    public Button buttonReplay;
    public Button btnReplay;

    /// <summary>
    /// Diamonds still to be claimed for this defense; a value above zero swaps the replay button
    /// for the claim button.
    /// </summary>
    private int defenseReward;

    [Header("RaidRes")]
    public Text textTitleRaidRes;

    [HideInInspector] public Transform raidResPanel;
    [HideInInspector] public GameObject raidResParent;
    public GameObject prefabItem;
    [HideInInspector] public Transform contentPanel;

    /// <summary>
    /// isAtkMap is written into battleData as blue_side for the replay adapter, and changeQtiUnit
    /// is forced to false.
    /// </summary>
    public void setDataCampaignReplay(ReplayData replayData, bool isAtkMap) {
        this.replayData = replayData;
        battleData      = SFSObject.NewFromJsonData(replayData.battleJsonData);
        battleData.PutBool("changeQtiUnit", false);
        battleData.PutBool("blue_side", isAtkMap);

        long currentServerTime = SmartFoxConnection.serverTime;
        long duration          = currentServerTime - replayData.date;
        // duration / 1000 is integer division on long, so seconds are whole: 61999 ms gives 61
        // before the conversion to float.
        float durationSeconds  = duration / 1000;

        time_text.text         = string.Format("{0} ago", GameUtils.formatDateTime(durationSeconds));
        name_text.text         = battleData.GetUtfString("name");
        campaignLand_text.text = battleData.GetUtfString("u");
        // land_type is used directly as an index into icons, so icons needs an entry for every
        // land type value received.
        icon.sprite            = icons[battleData.GetSFSObject("land_data").GetInt("land_type")];
    }

    public void setdataWorldMapRevenge(WorldMapReplayData replayData) {
        this.replayData     = replayData;
        battleData          = SFSObject.NewFromJsonData(replayData.battleJsonData);
        battleData.PutBool("changeQtiUnit", false);
        battleData.PutBool("blue_side", false);

        long currentServerTime = SmartFoxConnection.serverTime;
        long duration          = currentServerTime - replayData.date;
        float durationSeconds  = duration / 1000;

        time_text.text         = string.Format("{0} ago", GameUtils.formatDateTime(durationSeconds));
        name_text.text         = battleData.GetUtfString("name");

        // The revenge panel shows only when revenge is 0 and the record carries a non-empty e_tag;
        // in every other case it stays hidden.
        if (replayData.revenge == 0) {
            enemyName = battleData.GetUtfString("name");
            enemyLv   = battleData.GetInt("lv");
            enemyTag  = battleData.GetUtfString("e_tag");

            if (battleData.ContainsKey("e_tag") && !string.IsNullOrEmpty(enemyTag)) {
                revenge_panel.SetActive(true);
            }
            else {
                revenge_panel.SetActive(false);
            }
        }
        else {
            revenge_panel.SetActive(false);
        }

        defenseReward = (this.replayData as WorldMapReplayData).rewardDiamond;

        // For a positive reward the claim button shows; for zero the replay button shows; a
        // negative value hides both.
        btnClaimDefReward.gameObject.SetActive(defenseReward > 0);
        buttonReplay.gameObject.SetActive(defenseReward == 0);

        if (defenseReward > 0) {
            textClaimReward.text = defenseReward.ToString();
            // Clearing before adding keeps a single handler even if this method runs again on the
            // same item.
            btnClaimDefReward.onClick.RemoveAllListeners();
            btnClaimDefReward.onClick.AddListener(() => getDefenseReward(defenseReward));
        }
        else {
            btnReplay.onClick.RemoveAllListeners();
            // A false result tints the row and hides the revenge panel and the shared raid panel,
            // leaving btnReplay without a listener. A true result lets btnReplay open the raid
            // results.
            if (!battleData.GetBool("result")) {
                Bg.color = new Color(0.75f, 0.98f, 0.83f);
                revenge_panel.SetActive(false);
                raidResParent.SetActive(false);
            }
            else {
                btnReplay.onClick.AddListener(() => getRaidRes());
            }
        }
    }

    /// <summary>
    /// Sends the claim message, swaps the buttons back and updates the local data at once, without
    /// waiting for the callback. It then plays the diamond animation from the claim button.
    /// </summary>
    private void getDefenseReward(int defenseReward) {
        new ReplayMessages.UserClaimDefenseRewardMessage(replayData.originalData).addCallback(this).exe();

        btnClaimDefReward.gameObject.SetActive(false);
        buttonReplay.gameObject.SetActive(true);

        (this.replayData as WorldMapReplayData).claimDefenseReward();

        showFlyableDiamond(defenseReward, btnClaimDefReward.transform.position, btnClaimDefReward.transform, true);
    }

    public void showFlyableDiamond(int diamond, Vector3 fromPosition, Transform fromTransform, bool isUI) {
        // Above 20, a random count is spawned instead; the integer Random.Range excludes its upper
        // bound. So 500 diamonds give 1 to 19 sprites, while 20 or fewer spawn one each.
        int maxDiamondSpawn = 20;

        if (diamond > maxDiamondSpawn) {
            diamond = Random.Range(1, maxDiamondSpawn);
        }

        for (int i = 0; i < diamond; i++) {
            FlyableDiamond flyableDiamond     = FlyableDiamond.newInstance();
            flyableDiamond.lastSiblingTransform = DiamondController.getIns().diamondPanel;
            flyableDiamond.
                setData(OverlayCanvasController.getIns().transform, 
                    fromPosition, 
                    fromTransform, 
                    DiamondController.getIns().icon, 
                    isUI);
            
            flyableDiamond.fly();
        }
    }

    private void getRaidRes() {
        // Looks up the title under the shared panel on every call and overwrites the serialized
        // textTitleRaidRes.
        textTitleRaidRes = raidResPanel.transform.Find("Content/Title").GetComponent<Text>();
        Transform t = contentPanel;
        // Destroy takes effect at the end of the frame, so childCount is read once and GetChild(i)
        // stays valid throughout the loop.
        int childCount = t.childCount;
        for (int i = 0; i < childCount; i++) {
            GameObject.Destroy(t.GetChild(i).gameObject);
        }

        // With a shield, the panel shows only the shield message and no reward icons.
        BattleRewardParser battleReward = new BattleRewardParser(battleData, true);
        if (!battleReward.hasShield) {
            spawnRewardBattle(battleReward);
            textTitleRaidRes.text = new RaidResLanguage().getText();
        }
        else {
            textTitleRaidRes.text = new ProtectedByShieldLanguage().getText();
        }

        raidResParent.SetActive(true);
        // The one shared panel is moved to this row's replay button, so opening another row
        // repositions it.
        raidResPanel.transform.position = btnReplay.transform.position;
        GameUtils.scaleToFlip(raidResPanel.gameObject, -1, 1);
    }

    /// <summary>
    /// Adds one icon per positive amount, in fixed order: gold, diamond, power stone, ticket, clan
    /// points, then gems and materials.
    /// </summary>
    private void spawnRewardBattle(BattleRewardParser reward) {
        if (reward.gold > 0) {
            spawnReward(UIAtlas.getSprite("Coin-1"), reward.gold);
        }

        if (reward.diamond > 0) {
            spawnReward(UIAtlas.getSprite("Icon-Diamond-Small"), reward.diamond);
        }

        if (reward.powerstone > 0) {
            spawnReward(UIAtlas.getSprite("Power_Stone_1"), reward.powerstone);
        }

        if (reward.ticket > 0) {
            spawnReward(UIAtlas.getSprite("Icon-Ticket-Small"), reward.ticket);
        }

        if (reward.vp > 0) {
            spawnReward(UIAtlas.getSprite("Icon-Clan-Points-Small"), reward.vp);
        }

        if (reward.gems.GetKeys().Length > 0) {
            spawnGem(reward.gems);
        }

        if (reward.materials.GetKeys().Length > 0) {
            spawnMaterial(reward.materials);
        }
    }

    /// <summary>
    /// Keys are material ids, and the sprite name is Material plus the key, so key 3 looks up
    /// Material3. Non-positive counts are skipped.
    /// </summary>
    private void spawnMaterial(ISFSObject material) {
        string[] keys = material.GetKeys();
        foreach (string key in keys) {
            int count = material.GetInt(key);
            if (count <= 0) {
                continue;
            }

            Sprite sprite = AtlasController.instance.materialAtlas.getSpriteByName("Material" + key);

            spawnReward(sprite, count);
        }
    }

    private void spawnGem(ISFSObject gem) {
        string[] keys = gem.GetKeys();
        foreach (string key in keys) {
            int count = gem.GetInt(key);
            if (count <= 0) {
                continue;
            }

            // Gem keys must parse as integers; a non-numeric key makes int.Parse throw.
            string path   = RuneManager.getGemPath(int.Parse(key));
            Sprite sprite = AtlasController.instance.runeAtlas.getSpriteByName(path);

            spawnReward(sprite, count);
        }
    }

    private void spawnReward(Sprite icon, int value) {
        // Repeats the callers' positive check, so zero or negative values never create an item.
        if (value > 0) {
            GameObject item = Object.Instantiate(prefabItem);
            new SetParentJob(item.transform, contentPanel).exe();
            item.transform.localScale = Vector3.one;
            RaidResItem raidResItem = item.GetComponent<RaidResItem>();
            raidResItem.setData(value, icon);
        }
    }

    /// <summary>
    /// Sets the battle adapter first, then shows the cover. The scene loads 0.5 s later through
    /// Invoke, and OnDisable cancels that if the item is disabled before then.
    /// </summary>
    public void replay() {
        CloudCoverController.show0(CloudCoverController.Anims.cover);
        RuntimeCenterData.currentBattleAdpater = new ReplayBattleAdapter(battleData);
        Invoke("showBattleScene", 0.5f);
    }

    public void scoutRevenge() {
        CloudCoverController.show0(CloudCoverController.Anims.cover);
        ReplaySystemController.instance.scoutRevenge(enemyTag, enemyLv, enemyName, this.replayData as WorldMapReplayData);
        // Destroys the whole dialog, not just this row.
        Destroy(dialog);
    }

    void showBattleScene() {
        ScreenManager.ShowBatleScene();
    }

    void OnDisable() {
        CancelInvoke("showBattleScene");
    }

    /// <summary>
    /// Receives callbacks from messages that registered this item through addCallback. Only the
    /// claim-reward message type is routed; other objects are ignored.
    /// </summary>
    public void perform(System.Object o) {
        if (o is ReplayMessages.UserClaimDefenseRewardMessage) {
            OnUserClaimDefenseRewardMessageCompleted((ReplayMessages.UserClaimDefenseRewardMessage)o);
        }
    } // end perform

    private void OnUserClaimDefenseRewardMessageCompleted(ReplayMessages.UserClaimDefenseRewardMessage m) {

    }
}
