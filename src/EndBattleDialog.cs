/*
 * Shows the end-of-battle panel. Each time it is enabled, it reads the reward object from the
 * battle adapter, sets the HUD, buttons and texts, and decides which follow-up screen the continue
 * button opens. It then fills the reward and casualty rows. A win lists rewards parsed by
 * BattleRewardParser and may switch the follow-up to a chest; a loss shows a "none" text and
 * clears the follow-up. continueClicked opens the chosen unlock panel or closes the battle scene,
 * then destroys the dialog. The chest field carries chest data from reward layout to
 * showUnlockChest.
 */
using Sfs2X.Entities.Data;
using UnityEngine;
using UnityEngine.UI;

public class EndBattleDialog : MonoBehaviour {
    [Header("Chỉ dùng để quản lý tắt mở cho đúng.")]
    public GameObject foodHUD;
    public GameObject goldHUD;
    public GameObject holygrailHUD;
    public GameObject turnHUD;

    [Header("Button")]
    public Button confirmBtn;
    public Button continueBtn;
    public Button quitBtn;

    [Header("Prefabricate")]
    public string prefab_UnlockHeroPath;
    public string prefab_UnlockUnitPath;
    public string prefab_UnlockSpellPath;

    //Chest
    ISFSObject chest;

    [Header("Cache lại để tính toán.")]


    public RectTransform rectTransform;
    public ISFSObject reward;
    public BattleUnlockType unlockType;
    public GameObject itemPanel;
    public GameObject contentReward;
    public GameObject contentCasualty;
    public GameObject prefab_OpenChest;

    //Kết quả của battle.
    public Image resultImage;
    public GameObject fireWork;

    [Header("Sprite Reward")]
    public Sprite coinSpr, breadSpr, powerStoneSpr, diamondSpr, ticketSpr, scrollSpr, chestSpr, holygrailSpr,vp;

    [Header("Text Language")]
    public Text rewardText;
    public Text casualtyText;
    public Text buttonText;
    public Text turnText;

    [Header("Text")]
    public Text turn;



    public BattleTurnController battleController {
        get {
            return BattleTurnController.getIns();
        }
    }

    public IBattleAdapter battleAdapter {
        get {
            return battleController.battleDataAdapter;
        }
    }

    /// <summary>
    /// Food and gold HUDs are always hidden here; the holy grail and turn HUDs follow flags from
    /// the battle adapter.
    /// </summary>
    void setActiveHUD() {
        foodHUD.SetActive(false);
        goldHUD.SetActive(false);
        holygrailHUD.SetActive(battleAdapter.holygrailHUDActive);
        turnHUD.gameObject.SetActive(battleAdapter.turnHUDActive);
    }

    /// <summary>
    /// A holy grail key in the reward shows continue and quit and hides confirm; any other reward
    /// shows only confirm.
    /// </summary>
    void setActiveButtons() {
        // Tab holy grail ko co new rule, continue nghlia la quit
        if (reward.ContainsKey(ResourceType.holygrail.ToString())) {
            confirmBtn.gameObject.SetActive(false);
            continueBtn.gameObject.SetActive(true);
            quitBtn.gameObject.SetActive(true);
        }
        else
        {
            confirmBtn.gameObject.SetActive(true);
            continueBtn.gameObject.SetActive(false);
            quitBtn.gameObject.SetActive(false);
        }
    }

    void setLanguage4Dialog() {
        rewardText.text = new RewardLanguage().getText();
        casualtyText.text = new CasualtiesLanguage().getText();
        buttonText.text = new ContinueLanguage().getText();
        turnText.text = new TurnSingleArenaLanguage().getText();
    }

    /// <summary>
    /// The order matters. The reward is read first so the button and unlock checks see it, and the
    /// game speed is reset to 1. unlockType is chosen before layout because ShowLose and
    /// spawnRewardBattle may overwrite it.
    /// </summary>
    public void OnEnable()
    {
        battleController.gameSpeedVal = 1;
        // A missing adapter reward becomes an empty SFSObject, so every ContainsKey check below
        // returns false and the unlock type falls to None.
        reward = battleAdapter.reward ?? SFSObject.NewInstance();
        gameObject.GetComponent<Animator>().enabled = true;
        setActiveHUD();
        setActiveButtons();
        setLanguage4Dialog();

        // Priority is spell, then hero, then unit, then chest. A reward holding both a hero and a
        // chest opens only the hero unlock.
        if (this.reward.ContainsKey(ResourceType.spell.ToString())) {
            this.unlockType = BattleUnlockType.UnlockSpell;
        } else if (this.reward.ContainsKey(ResourceType.hero.ToString()))
        {
            this.unlockType = BattleUnlockType.UnlockHero;
        }
        else if (this.reward.ContainsKey(ResourceType.unit.ToString()))
        {
            this.unlockType = BattleUnlockType.UnlockUnit;
        }
        else if (this.reward.ContainsKey(ResourceType.chest.ToString()))
        {
            this.unlockType = BattleUnlockType.UnlockChest;
        }
        else
        {
            this.unlockType = BattleUnlockType.None;
        }

        // Layout runs after the unlock choice: a loss forces None and materials or gems force
        // UnlockChest, replacing the choice made above.
        this.layout();
        this.tracking();
    }

    void tracking() {
        new ReinforcementTracking(battleController.myCasualty).tracking();
    }

    /// <summary>
    /// Dispatches on the final unlockType; in every case the dialog destroys itself afterwards, and
    /// with None the battle scene is closed instead of opening a panel.
    /// </summary>
    public void continueClicked()
    {
        if (this.unlockType == BattleUnlockType.None)
        {
            this.battleController.closeBattleScene();
        }
        else if (this.unlockType == BattleUnlockType.UnlockHero)
        {
            this.showUnlockHero();
        }
        else if (this.unlockType == BattleUnlockType.UnlockSpell)
        {
            this.showUnlockSpell();
        }
        else if (this.unlockType == BattleUnlockType.UnlockUnit)
        {
            this.showUnlockUnit();
        }
        else if (this.unlockType == BattleUnlockType.UnlockChest)
        {
            this.showUnlockChest();
        }
        Destroy(this.gameObject);
    }

    /// <summary>
    /// Unlike the other unlock panels, this one is built from a prefab reference rather than a
    /// Resources path, and it is parented to this dialog's own parent.
    /// </summary>
    void showUnlockChest() {
        OpenChestController controller = GameObject.Instantiate(prefab_OpenChest).GetComponent<OpenChestController>();
        new SetParentJob(controller.transform, this.gameObject.transform.parent).exe();
        controller.SetData(chest);
        controller.comebackScene = 1;
        Destroy(this.gameObject);
    }

    /// <summary>
    /// The Resources path embeds spellId times 100: with spellId 3 it becomes
    /// prefab_UnlockSpellPath followed by "300/UnlockSpell".
    /// </summary>
    void showUnlockSpell() {

        int spellId = this.reward.GetInt(ResourceType.spell.ToString());
        int key = 100;
        GameObject panel = this.spawnUnlockPanel($"{prefab_UnlockSpellPath}{spellId*key}/UnlockSpell");
        UnlockSpellController controller = panel.GetComponent<UnlockSpellController>();
        controller.setData(spellId);
    }

    /// <summary>
    /// Loads the unit unlock prefab from Resources, parents it beside this dialog, and passes the
    /// reward's unit id to its controller.
    /// </summary>
    void showUnlockUnit() {
        GameObject prefab = Resources.Load<GameObject>(this.prefab_UnlockUnitPath);
        GameObject panel = GameObject.Instantiate(prefab);
        new SetParentJob(panel.transform, this.rectTransform.parent).exe();
        int unitId = this.reward.GetInt(ResourceType.unit.ToString());
        UnlockUnitController controller = panel.GetComponent<UnlockUnitController>();
        controller.setData(unitId);
    }

    /// <summary>
    /// Same steps as the unit unlock, passing the reward's hero value as the hero type.
    /// </summary>
    void showUnlockHero() {
        GameObject prefab = Resources.Load<GameObject>(this.prefab_UnlockHeroPath);
        GameObject panel = GameObject.Instantiate(prefab);
        new SetParentJob(panel.transform, this.rectTransform.parent).exe();
        int heroType = this.reward.GetInt(ResourceType.hero.ToString());
        UnlockHeroController controller = panel.GetComponent<UnlockHeroController>();
        controller.setData(heroType);
    }

    /// <summary>
    /// Shared by the spell unlock: loads the prefab at the given Resources path and parents the new
    /// panel under this dialog's rect parent.
    /// </summary>
    GameObject spawnUnlockPanel(string path) {
        GameObject prefab = Resources.Load<GameObject>(path);
        GameObject panel = GameObject.Instantiate(prefab);
        new SetParentJob(panel.transform, this.rectTransform.parent).exe();
        return panel;
    }

    void layout() {
        this.showCasualty();
        this.showResult();
    }

    /// <summary>
    /// Each casualty key is a unit id stored as a string, and its value is the count lost.
    /// int.Parse throws if a key is not numeric. The head icon is looked up by the unit's type, not
    /// its id.
    /// </summary>
    void showCasualty() {
        foreach (string key in this.battleController.myCasualty.GetKeys()) {
            int unitId = int.Parse(key);

            int unitValue = this.battleController.myCasualty.GetInt(key);

            int unitType = UnitManager.getType(unitId);

            Sprite headSprite = HQUnlockAtlas.getHeadSprite(unitType);

            this.spawnCasualty(headSprite, unitValue);
        }
    }

    void showResult()
    {
        if (battleController.isWin) { ShowWin(); } 
        else { ShowLose(); }
    }

    /// <summary>
    /// Forcing None makes continue simply close the battle scene, even if the reward named an
    /// unlock; the saved land id for a win is reset to 0.
    /// </summary>
    void ShowLose() {
        unlockType = BattleUnlockType.None;
        PreferenceManager.saveLandIdWin(0);
        this.resultImage.sprite = BattleResourceController.instance.youLose;
        this.spawnText(contentReward.transform, new NoneLanguage().getText());
    }

    /// <summary>
    /// A replayed battle whose parsed data reports a shield shows only the shield text. Every other
    /// win lists the parsed rewards.
    /// </summary>
    void ShowWin()
    {
        this.resultImage.sprite = BattleResourceController.instance.youWin;
        this.fireWork.SetActive(true);
        
        if (this.reward != null) {
            BattleRewardParser battlereward = new BattleRewardParser(this.battleController.battleDataAdapter.battleData, this.battleController.battleDataAdapter.isReplayBattle);
            if (battlereward.hasShield && this.battleController.battleDataAdapter.isReplayBattle)
            {
                this.spawnText(contentReward.transform, new ProtectedByShieldLanguage().getText());
            }
            else
            {
                this.spawnRewardBattle(battlereward);
            }
        }
    }

    /// <summary>
    /// Each resource row appears only when its amount is positive, and gold also passes its boost
    /// as the bonus value. Holy grail and chest amounts are read straight from the reward object
    /// rather than from the parser.
    /// </summary>
    void spawnRewardBattle(BattleRewardParser battlereward) {

        if (battlereward.gold > 0) {
            this.spawnReward(this.coinSpr, battlereward.gold, battlereward.goldBoost);
        }

        if (battlereward.diamond > 0) {
            this.spawnReward(this.diamondSpr, battlereward.diamond);
        }

        if (battlereward.powerstone > 0) {
            this.spawnReward(this.powerStoneSpr, battlereward.powerstone);
        }

        if (battlereward.ticket > 0) {
            this.spawnReward(this.ticketSpr, battlereward.ticket);
        }

        if (battlereward.scroll > 0) {
            this.spawnReward(this.scrollSpr, battlereward.scroll);
        }

        if (this.reward.ContainsKey(ResourceType.holygrail.ToString()))
        {
            this.spawnReward(this.holygrailSpr, this.reward.GetInt(ResourceType.holygrail.ToString()));
        }

        if (battlereward.vp > 0)
        {
            this.spawnReward(this.vp, battlereward.vp);
        }

        if (this.reward.ContainsKey(ResourceType.chest.ToString())) {
            // The chest id is looked up as a string key in RuntimeCenterData.CHEST, and the row
            // always shows a count of 1.
            int chestId = reward.GetInt(ResourceType.chest.ToString());
            chest = RuntimeCenterData.CHEST.GetSFSObject(chestId.ToString());
            this.spawnReward(this.chestSpr, 1);
        }

        // Materials and gems are gathered into one new object. If either is present, it becomes
        // the chest content and switches the follow-up to UnlockChest, replacing any chest set
        // just above and adding a second chest row.
        ISFSObject material_and_gem = SFSObject.NewInstance();
        if(battlereward.materials.GetKeys().Length > 0 )
        {
            material_and_gem.PutSFSObject(ResourceType.materials.ToString(), reward.GetSFSObject(ResourceType.materials.ToString()));
        }

        if (battlereward.gems.GetKeys().Length > 0)
        {
            material_and_gem.PutSFSObject(ResourceType.gems.ToString(), reward.GetSFSObject(ResourceType.gems.ToString()));
        }

        if (material_and_gem.GetKeys().Length > 0)
        {
            // The JSON round trip builds a separate SFSObject from the combined materials and gems
            // before it is stored as the chest.
            chest = SFSObject.NewFromJsonData(material_and_gem.ToJson());
            this.unlockType = BattleUnlockType.UnlockChest;
            this.spawnReward(this.chestSpr, 1);
        }
    }

    /// <summary>
    /// Values of zero or less add nothing. The row's first child must carry a ResultController,
    /// otherwise the row keeps the icon without a number.
    /// </summary>
    void spawnReward(Sprite icon, int value, int bonus = 0) {
        if (value > 0) {
            GameObject prefab = this.itemPanel;
            GameObject obj = GameObject.Instantiate(prefab);
            new SetParentJob(obj.transform, this.contentReward.transform).exe();
            obj.GetComponent<Image>().sprite = icon;
            obj.transform.localScale = Vector3.one;

            var result = obj.transform.GetChild(0).GetComponent<ResultController>();
            if (result == null) { return; }
            result.setMaxValue(value);
            result.setBonusValue(bonus);
        }
    }

    /// <summary>
    /// Reuses the item row prefab as a plain text line: it removes the counter child, hides the
    /// icon and the second child, and writes into the third child, so the prefab needs at least
    /// three children.
    /// </summary>
    void spawnText(Transform parent, string text) {
        GameObject prefab = this.itemPanel;
        GameObject obj = GameObject.Instantiate(prefab);
        new SetParentJob(obj.transform, parent).exe();
        obj.transform.localScale = Vector3.one;
        Destroy(obj.transform.GetChild(0).gameObject);
        obj.GetComponent<Image>().enabled = false;
        obj.transform.GetChild(1).gameObject.SetActive(false);
        obj.transform.GetChild(2).gameObject.SetActive(true);
        obj.transform.GetChild(2).GetComponent<Text>().text = text;
    }

    /// <summary>
    /// Unlike spawnReward, there is no positive-value check, so a zero casualty count still
    /// produces a row; the bonus is always 0.
    /// </summary>
    void spawnCasualty(Sprite icon, int value) {
        GameObject prefab = this.itemPanel;
        GameObject obj = GameObject.Instantiate(prefab);
        new SetParentJob(obj.transform, this.contentCasualty.transform).exe();
        obj.GetComponent<Image>().sprite = icon;
        obj.transform.localScale = Vector3.one;

        var result = obj.transform.GetChild(0).GetComponent<ResultController>();
        if (result == null) { return; }
        result.setMaxValue(value);
        result.setBonusValue(0);
    }
}
