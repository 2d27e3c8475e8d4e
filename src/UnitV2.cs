/*
 * Represents one battle unit (hero, ordinary unit, gate, tower or building) as a Unity component
 * that holds its combat stats, health and barriers, and relays battle events to the Skill
 * components on the same object. Setup runs in order: init() gathers components, skills and tint
 * renderers; setUnitInfo() loads stats from a server object and applies items; applyRune() may
 * then add rune bonuses once. During battle the turn controller calls notifyTurn, and each ATK or
 * Fury skill started there reports back through onSkillCompleted until none remain, at which point
 * the unit tells the controller it is out of skills. Damage, animator callbacks, fury changes and
 * frame updates are fanned out to the skills, while the stat getters fold in bonuses from the
 * active skill effects.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using Sfs2X.Entities.Data;
using System.Linq;

public class UnitV2 : MonoBehaviour
{
    [Header("----------------------------------")]
    [Header("Unit infomation, set = code.")]
    [Header("----------------------------------")]
    public UnitClass unitClass;
    public int unitId;
    public int unitTypeId;
    public int level;
    public bool isElite;
    public UnityType unitType;

    [Header("Unit info")]
    public ISFSObject unitInfo;

    [Header("Health")]
    public float initHealth;
    [SerializeField]
    protected float health;

    /// <summary>
    /// Khả năng chống tất cả các loại damage của unit. Barrier này được sinh ra bởi chính
    /// unit đó. Phải đánh hết cái này mới vào máu.
    /// </summary>
    [Header("Khả năng chống tất cả các loại damage của unit. Barrier này được sinh ra bởi chính unit đó. Phải đánh hết cái này mới vào máu.")]
    public float maxDamageBarrier;
    [SerializeField]
    private float currentDamageBarrier;
    [SerializeField]
    private float meleeDamage;
    [SerializeField]
    private float rangedDamage;

    public float armor;

    /// <summary>
    /// Per-hit refill for the barrier. On every hit, onGetDamage(float) adds getDamageBarrier(),
    /// which is this value plus skill-effect bonuses, to currentDamageBarrier.
    /// </summary>
    public float damageBarrier;

    /// <summary>
    /// Percent damage get from unstance skill.
    /// </summary>
    public float magicDamageResistance;

    [Header("Chưa dùng cho con unit nào, đang nghiên cứu thêm http://dota2.gamepedia.com/Damage_Block")]
    public int damageBlock;

    [Header("Magic shield của unit. Magical damage barrier. http://dota2.gamepedia.com/Magic_resistance")]
    public float magicalDamageBarrier;

    [Header("Power của unit, hero thì tự tính, unit lấy trong file json. Ask johnd.")]
    public int power;

    [Header("Unit size, được lấy từ server. Đang dùng tính fury.")]
    public int unit_size = 0;

    /// <summary>
    /// Cac skills cua con unit.
    /// </summary>
    [Header("----------------------------------")]
    [Header("Unit component. Tom, Ann, C.Lee check các thông số này.")]
    [Header("----------------------------------")]
    public LayoutSkill layoutSkill;

    public BoxCollider2D boxCollider2D;

    public Transform myTransform;

    public Transform healthPoint;

    public Animator animator;

    public DieController dieController;

    [Header("Set thông số này để check vị trí của unit và cái cổng cho đúng.")]
    public List<Transform> gatePointList;

    public System.String unitName = "unit v2";

    public ArmyType armyType = ArmyType.Infantry;

    public UnitSide unitSide = UnitSide.Left;

    public UnitV2TintColor[] tintColorComponents;

    [Header("----------------------------------")]
    [Header("Show for debuging.")]
    [Header("----------------------------------")]
    public List<Skill> skills;

    [Header("Current atk skills. use for out of skill checking.")]
    [HideInInspector]
    public List<Skill> currentATKSkill = new List<Skill>();

    [Header("Unit health controller.")]
    public UnitHealthController unitHealthController;

    [Header("Cache lại để dễ dàng control")]
    ClickOnUnitHandler clickOnUnitHandler;

    [Header("Cache lại để dễ control.")]
    DragMainCamera dragMainCamera;

    [Header("Chỉ show thông tin để debug.")]
    public Bullseye bullseye;

    [Header("Số lần turn mà unit tới lượt tấn công.")]
    public int unitTurnCount;

    [Header("Chỉ số bonus bởi rune")]
    public float runeMeleeBonus = 0f;
    public float runeRangedBonus = 0f;
    public float runeHpBonus = 0f;
    public float runeArmorBonus = 0f;
    public float runeDamBaBonus = 0f;
    public float runeDamBlBonus = 0f;
    public float runeDamMaBonus = 0f;
    public float runeFuryBonus = 0f;

    /// <summary>
    /// Its row is used by getUnitPositionFor to pick a gate point for this unit.
    /// </summary>
    public UnitLocation unitLocation = new UnitLocation();

    public UnitV2AnimState currentAnimState;

    /// <summary>
    /// Rune entries whose unit_type list matched this unit's type id in getStatsBonusFormRune.
    /// Exposed read-only through unitRunes.
    /// </summary>
    List<ISFSObject> _unitRunes = new List<ISFSObject>();

    [Header("Vị trí  show hit cổng cho đúng.")]
    public GameObject showHitGate;

    public Vector3 forward;

    [Header("Danh sách chứa các skill đang effect lên unit.")]
    public List<SkillEffect> skillEffectList = new List<SkillEffect>();

    [Header("Danh sách chứa tất cả các item mà unit có.")]
    public List<UnitItem> items = new List<UnitItem>();

    /// <summary>
    /// False while notifyTurn is starting or ending skills. A skill completing inside that window
    /// is logged as an error with a stack trace in onSkillCompleted, but the completion is still
    /// processed.
    /// </summary>
    private bool allowNotifyOutOfSkill = true;

    [SerializeField]
    private UnitFXController fxController;

    [SerializeField]
    private UnitSoundFXController soundFXController = new UnitSoundFXController();

    public bool isLockLayout = false;

    /// <summary>
    /// True when this unit is on the side the local player controls, as reported by the battle turn
    /// controller.
    /// </summary>
    public bool isMyUnit {
        get {
            return this.battleTurnController.playerSide == this.unitSide;
        }
    }

    /// <summary>
    /// unit.battleTurnController == BattleTurnController.getIns()
    /// </summary>
    public BattleTurnController battleTurnController {
        get {
            // Resolved on every access rather than cached.
            return BattleTurnController.getIns();
        }
    }

    public IBattleAdapter battleAdapter {
        get {
            // Data adapter reached through the turn controller. Used here for gate HP and
            // blue-side lookups.
            return battleTurnController.battleDataAdapter;
        }
    }

    private void logRequiredComponent(string component)
    {
        Debug.LogErrorFormat("GameDesign set tham số {0} cho JohnD. object name: {1}", component, this.name);
    }

    private void logMissingComponent(string component)
    {
        Debug.LogErrorFormat("GameDesign set add component {0} cho JohnD. object name: {1}", component, this.name);
    }

    /// <summary>
    /// Must run before setUnitInfo, which relies on skills and unitHealthController being set here.
    /// A reference left empty in the inspector falls back to the component on the same object. One
    /// error is logged for the unset field, and another if that component is also absent.
    /// </summary>
    public void init()
    {
        this.unitTurnCount = 0;
        this.isLockLayout = false;

        fxController = new UnitFXController(this);
        // The health bar comes from a spawn pool and stays hidden until something calls
        // showHealth.
        unitHealthController = UnitHealthSpawnController.instance.obtain(this);

        unitHealthController.gameObject.SetActive(false);

        if (this.myTransform == null)
        {
            this.logRequiredComponent("myTransform");
            this.myTransform = this.transform;
        }

        if (this.layoutSkill == null)
        {
            this.logRequiredComponent("layoutSkill");
            this.layoutSkill = this.GetComponent<LayoutSkill>();
            if (this.layoutSkill == null)
            {
                this.logMissingComponent("layoutSkill");
            }
        }

        if (this.boxCollider2D == null)
        {
            this.logRequiredComponent("boxCollider2D");
            this.boxCollider2D = this.GetComponent<BoxCollider2D>();
            if (this.boxCollider2D == null)
            {
                this.logMissingComponent("boxCollider2D");
            }
        }

        if (this.animator == null)
        {
            this.logRequiredComponent("animator");
            this.animator = this.GetComponent<Animator>();
            if (this.animator == null)
            {
                this.logMissingComponent("animator");
            }
        }

        if (this.dieController == null)
        {
            this.logRequiredComponent("dieController");
            this.dieController = GetComponent<DieController>();
            if (this.dieController == null)
            {
                this.logMissingComponent("dieController");
            }
        }

        // Wires the die controller to this unit and the turn controller. The death path in
        // onGetDamage(float) later calls notifyDie on it.
        this.dieController.unit = this;
        this.dieController.battleController = this.battleTurnController;

        // Every Skill component on this object becomes a skill. All the fan-out loops in this
        // class walk them in this GetComponents order.
        this.skills = new List<Skill>(this.GetComponents<Skill>());
        if (this.skills.Count == 0)
        {
            this.logMissingComponent("Skill");
        }

        int i;

        for (i = 0; i < this.skills.Count; i++)
        {
            // The unit is assigned before init so each skill can reach its owner during its own
            // init.
            this.skills[i].unit = this;

            this.skills[i].init();
        }

        /* tint color group */
        this.tintColorComponents = this.GetComponentsInChildren<UnitV2TintColor>(true);
        // The lookup above includes inactive children, so tinting also reaches renderers that are
        // switched on later.
        if (this.tintColorComponents != null)
        {
            for (i = 0; i < this.tintColorComponents.Length; i++)
            {
                this.tintColorComponents[i].init();
            }
        }
        // Rune state and bonuses are reset so a reused unit can take runes again through
        // applyRune.
        this.isApplyRune = false;
        this.runeMeleeBonus = 0f;
        this.runeRangedBonus = 0f;
        this.runeHpBonus = 0f;
        this.runeArmorBonus = 0f;
        this.runeDamBaBonus = 0f;
        this.runeDamBlBonus = 0f;
        this.runeDamMaBonus = 0f;
        this.runeFuryBonus = 0f;
    }

    /// <summary>
    /// Gọi hàm này sau khi init().
    /// </summary>
    /// <param name="obj"></param>
    public void setUnitInfo(ISFSObject obj, List<UnitItem> items = null)
    {
        // Stored even when null, so ToString prints "null". A null object stops setup here,
        // leaving every stat unchanged.
        this.unitInfo = obj;
        if (this.unitInfo == null)
        {
            Debug.LogErrorFormat("Cannot found unit info for {0}", this.unitId);
            return;
        }

        /* hero */
        if (this.unitInfo.ContainsKey("weapon"))
        {
            // A "weapon" key marks hero data, which names its stats defence/meleeAtk/rangedAtk.
            // Other units use armor/melee_atk/ranged_atk.
            this.armor = this.unitInfo.GetInt("defence");
            this.meleeDamage = this.unitInfo.GetInt("meleeAtk");
            this.rangedDamage = this.unitInfo.GetInt("rangedAtk");
        }
        else
        {
            this.armor = this.unitInfo.GetInt("armor");
            this.meleeDamage = this.unitInfo.GetInt("melee_atk");
            this.rangedDamage = this.unitInfo.GetInt("ranged_atk");
        }

        if (this.unitInfo.ContainsKey("magic_damage_resistance"))
        {
            this.magicDamageResistance = this.unitInfo.GetFloat("magic_damage_resistance");
        }

        // Maximum health only. Current health is assigned further down, after items have added
        // their HP.
        this.initHealth = this.unitInfo.GetInt("hp");
        this.unitName = this.unitInfo.GetUtfString("name");

        this.magicalDamageBarrier = this.unitInfo.GetInt("magic_damage_barrier");
        this.damageBlock = this.unitInfo.GetInt("damage_block");
        this.power = this.unitInfo.GetInt("power");
        // The barrier key is optional and defaults to 0. The current barrier starts full.
        if (this.unitInfo.ContainsKey("damage_barrier"))
        {
            this.maxDamageBarrier = this.unitInfo.GetInt("damage_barrier");
        }
        else
        {
            this.maxDamageBarrier = 0;
        }
        this.currentDamageBarrier = this.maxDamageBarrier;

        this.unit_size = this.unitInfo.GetInt("unit_size");
        // A type of 0 gives Physic and any other value gives Magic. A missing key leaves unitType
        // as it was.
        if (this.unitInfo.ContainsKey("type"))
        {
            var utype = this.unitInfo.GetInt("type");
            if (utype == 0)
            {
                this.unitType = UnityType.Physic;
            } else
            {
                this.unitType = UnityType.Magic;
            }
        }

        // Passed items are appended to this.items, and addItems then walks the whole list, not
        // only the items passed in this call.
        if (items != null && items.Count > 0)
        {
            this.items.AddRange(items);
            this.addItems();
        }

        // Set after the item bonuses so the unit starts at its full, item-boosted health.
        this.health = this.initHealth;

        int i;
        // Skills receive the raw server object after the unit's own stats are in place.
        for (i = 0; i < this.skills.Count; i++)
        {
            this.skills[i].setUnitData(this.unitInfo);
        }

        // Health bar presentation depends on class: heroes are scaled 1.2x, towers have it hidden,
        // and gates are scaled 2x.
        if (isHero())
        {
            this.unitHealthController.healthGroup.transform.localScale = new Vector3(1.2f, 1.2f, 0);
        } else if (isTower())
        {
            this.unitHealthController.healthGroup.SetActive(false);
        } else if (isGate())
        {
            this.unitHealthController.healthGroup.transform.localScale = new Vector3(2f, 2f, 0);
            var gateHP = this.battleAdapter.getGateHP();
            // Unless the adapter returns exactly 1000000000, the gate starts with that health
            // instead of full health. Its bar is then shown 1.5 s later through an Invoke by name.
            if (gateHP != 1000000000) {
                this.health = gateHP;
                Invoke("showUnitHealth", 1.5f);
            }
        }
    }

    public List<ISFSObject> unitRunes {
        get {
            return _unitRunes;
        }
    }

    /// <summary>
    /// Set by applyRune once runes are applied and cleared by init. blessingDefRune also checks it.
    /// </summary>
    public bool isApplyRune { get; private set; }

    /// <summary>
    /// Forwards to every skill, including disabled ones. postLoadRequiredResources does the same
    /// for the second phase.
    /// </summary>
    public void loadRequiredResources()
    {
        int i;
        for (i = 0; i < this.skills.Count; i++)
        {
            this.skills[i].loadRequiredResources();
        }
    }

    public void postLoadRequiredResources()
    {
        int i;
        for (i = 0; i < this.skills.Count; i++)
        {
            this.skills[i].postLoadRequiredResources();
        }
    }

    /// <summary>
    /// Called by name through Invoke in setUnitInfo.
    /// </summary>
    void showUnitHealth()
    {
        this.unitHealthController.showHealth();
    }

    public void addItems()
    {
        for (int i = 0; i < items.Count; i++)
        {
            this.addItem(items[i]);
        }
    }

    /// <summary>
    /// Adds to base stats and maximum health but not to current health, which is why setUnitInfo
    /// resets health after calling this.
    /// </summary>
    public void addItem(UnitItem item)
    {
        this.meleeDamage += item.addMeleeDamage();
        this.rangedDamage += item.addRangedDamage();
        this.initHealth += item.addHP();
        this.armor += item.addArmor();
    }

    #region members

    /// <summary>
    /// These are not Unity message names, so Unity never calls them itself; an outside caller
    /// drives them. Each one forwards only to enabled skills.
    /// </summary>
    public void FixedUpdatePosition()
    {
        int i;

        i = 0;
        for (i = 0; i < this.skills.Count; i++)
        {
            if (this.skills[i].enabled)
            {
                this.skills[i].FixedUpdatePosition();
            }
        }
    }

    public void FixedUpdateMe()
    {
        int i;

        i = 0;
        for (i = 0; i < this.skills.Count; i++)
        {
            if (this.skills[i].enabled)
            {
                this.skills[i].FixedUpdateMe();
            }
        }
    }

    public void UpdatePosition()
    {
        int i;

        i = 0;
        for (i = 0; i < this.skills.Count; i++)
        {
            if (this.skills[i].enabled)
            {
                this.skills[i].UpdatePosition();
            }
        }
    }

    public void UpdateMe()
    {
        int i;

        i = 0;
        for (i = 0; i < this.skills.Count; i++)
        {
            if (this.skills[i].enabled)
            {
                this.skills[i].UpdateMe();
            }
        }

        // The health bar is updated after all skills for the frame.
        if (this.unitHealthController != null)
        {
            this.unitHealthController.UpdateMe();
        }
    }

    /// <summary>
    /// Late update only refreshes the tint renderers; skills get no late hook.
    /// </summary>
    public void LateUpdateMe()
    {
        if (this.tintColorComponents != null)
        {
            for (int i = 0; i < this.tintColorComponents.Length; i++)
            {
                this.tintColorComponents[i].LateUpdateMe();
            }
        }
    }

    #endregion events

    /// <summary>
    /// Don't call this method for skill damage.
    /// </summary>
    /// <param name="damage"></param>
    public void onGetDamage(float damage)
    {
        // Dead units ignore any further hits.
        if (!this.isNotDie())
        {
            return;
        }

        // Each hit first adds the per-hit barrier refill. Example: currentDamageBarrier 30,
        // getDamageBarrier() 0, damage 50. Since 30 > 0, the barrier becomes -20, health is
        // untouched, skills are told the barrier is gone, and Block FX is added. Excess damage is
        // not carried into health. The next hit with no refill finds the barrier at -20 and goes
        // to health.
        this.currentDamageBarrier += this.getDamageBarrier();
        if (this.currentDamageBarrier > 0)
        {
            this.currentDamageBarrier -= damage;
            this.unitHealthController.showHealth();

            // Fires on any barrier-absorbed hit that leaves the barrier at or below zero.
            if (this.currentDamageBarrier <= 0)
            {
                for (int i = 0; i < this.skills.Count; i++)
                {
                    this.skills[i].notifyOutOfDamageBarrier();
                }
            }

            this.addFX(FXType.Block);
        }
        else
        {
            // Example: health 40 and damage 50 give -10, which is death. Every skill gets onDie,
            // the die controller is notified, and the bar is hidden.
            this.health -= damage;
            if (this.isDie())
            {
                int i;
                for (i = 0; i < this.skills.Count; i++)
                {
                    this.skills[i].onDie(this);
                }

                this.dieController.notifyDie();
                this.unitHealthController.forceHideHealthBar();
            }
            else
            {
                this.unitHealthController.showHealth();
            }
        }
    }

    /// <summary>
    /// Both shields shrink with no floor. The physical one is truncated to int, so 7.9 damage
    /// removes 7.
    /// </summary>
    public void onGetMagicShieldDamage(float damage)
    {
        this.addFX(FXType.MagicalDamageBarrier);
        this.magicalDamageBarrier -= damage;
    }

    public void onGetPhysicShieldDamage(float damage)
    {
        this.addFX(FXType.PhysicShield);
        this.damageBlock -= (int)damage;
    }

    /// <summary>
    /// Exact complement of isNotDie; a health of exactly 0 is dead.
    /// </summary>
    public bool isDie()
    {
        return this.health <= 0;
    }

    public bool isNotDie()
    {
        return this.health > 0;
    }

    /// <summary>
    /// Nếu layoutskill == null, tức là đang ở chế độ xem battle.
    /// Do sequence lúc xem không có layout nên phải
    /// cho phép anim nhận sự kiện layout. Hàm layout này chỉ dùng cho battle khi start.
    /// </summary>
    public void layout()
    {
        // A null layoutSkill means viewing mode, so there is nothing to lay out.
        if (this.layoutSkill == null)
        {
            return;
        }

        // A Building runs its layout skill once and is then locked. Later calls only update the
        // army bounds.
        if (!isLockLayout)
        {
            this.layoutSkill.runSkill();
            if (this.unitClass == UnitClass.Building)
            {
                this.isLockLayout = true;
            }
        } else
        {
            this.battleTurnController.updateArmyBound(this);
        }
    }

    /// <summary>
    /// Cho con di chuyen toi trung tam tan cong.
    /// </summary>
    public void moveToBattle(float time)
    {

    }

    /// <summary>
    /// Ends every skill, disabled ones included, unlike retreat, which ends only enabled skills.
    /// </summary>
    public void forceEndAllSkill()
    {
        for (int i = 0; i < this.skills.Count; i++)
        {
            this.skills[i].forceEndSkill();
        }
    }

    public void battleNotifyEndInfantryTurn()
    {
        int i;

        i = 0;
        for (i = 0; i < this.skills.Count; i++)
        {
            if (this.skills[i].enabled)
            {
                this.skills[i].battleNotifyEndInfantryTurn();
            }
        }
    }

    /// <summary>
    /// Call at battle event, so this function can use for run attack skill and afterattack skill.
    /// </summary>
    public void notifyTurn(TurnObject turnObject)
    {
        allowNotifyOutOfSkill = false;

        var isFuryTurn = turnObject.isFuryTurn;
        var unitArmyType = turnObject.armyType;

        // A hero on a fury turn for its own army type runs only Fury skills and force-ends all
        // others.
        if (isHero() && isFuryTurn && unitArmyType == this.armyType)
        {
            unitTurnCount++;
            currentATKSkill.Clear();
            Skill eSkill = null;
            for (int index = 0; index < this.skills.Count; index++)
            {
                eSkill = this.skills[index];

                // neu la atk, run no luon.
                if (eSkill.skillType == SkillType.Fury)
                {
                    eSkill.runSkill();
                    currentATKSkill.Add(eSkill);
                } else {
                    eSkill.forceEndSkill();
                }
            }

            eSkill = null;

            // hero can fury
            if (currentATKSkill.Count == 0)
            {
                // No Fury skill was started, so nothing would ever call onSkillCompleted. The
                // out-of-skill report is sent 0.3 s later instead, so the controller can still
                // advance.
                Invoke("noneATKSkills", 0.3f);
            }

        } else if (this.armyType == unitArmyType && !isFuryTurn)
        {
            // On its own army's normal turn, ATK skills run and are tracked, Always skills run
            // untracked, and Defense skills are force-ended. Other skill types are left alone.
            unitTurnCount++;
            currentATKSkill.Clear();
            Skill eSkill = null;
            for (int index = 0; index < this.skills.Count; index++)
            {
                eSkill = this.skills[index];

                // neu la atk, run no luon.
                if (eSkill.skillType == SkillType.ATK)
                {
                    eSkill.runSkill();
                    currentATKSkill.Add(eSkill);
                }
                else if (eSkill.skillType == SkillType.Always)
                {
                    eSkill.runSkill();
                }
                else if (eSkill.skillType == SkillType.Defense)
                {
                    eSkill.forceEndSkill();
                }
            }

            eSkill = null;

            if (currentATKSkill.Count == 0)
            {
                Invoke("noneATKSkills", 0.3f);
            }
        } else
        {
            // Covers other armies' turns and fury turns not handled above, including a non-hero on
            // its own army's fury turn. ATK skills are ended, while Always and Defense skills run.
            foreach (var skill in this.skills)
            {
                if (skill.skillType == SkillType.ATK)
                {
                    skill.forceEndSkill();
                }
                else if (skill.skillType == SkillType.Always)
                {
                    skill.runSkill();
                }
                else if (skill.skillType == SkillType.Defense)
                {
                    skill.runSkill();
                }
            }
        }

        // Completions may be reported normally again once all skills have been started or ended.
        allowNotifyOutOfSkill = true;
    }

    void noneATKSkills()
    {
        this.battleTurnController.onUnitOutOfSkill(this);
    }

    /// <summary>
    /// Method ten getCompleteSkill khi da run skill, va enough tat ca cac skill tra ve code.
    /// Moi skill complete roi thi xoa skill do khoi list nay.
    /// </summary>
    /// 
    public void onSkillCompleted(Skill skill)
    {
        // Checked before removal. A completion inside notifyTurn is only logged, then processed as
        // usual.
        if (!allowNotifyOutOfSkill)
        {
            Debug.LogError("Không thể call skill complete ngay khi turn call runSkill or forceEndSkill. Please ask johnd for more detail.");
            Debug.LogError(System.Environment.StackTrace);
        }

        // remove it from list current atk
        currentATKSkill.Remove(skill);

        // When the list becomes empty the controller is told. Removing a skill that is not in the
        // list changes nothing, so such a completion also triggers the report whenever the list is
        // already empty.
        if (currentATKSkill.Count == 0)
        {
            this.battleTurnController.onUnitOutOfSkill(this);
        }
    }

    public void battleNotifyUnitDie(UnitV2 deathUnit)
    {
        for (int i = 0; i < this.skills.Count; i++)
        {
            this.skills[i].battleNotifyUnitDie(deathUnit);
        }
    }

    /// <summary>
    /// The handler component is added once and reused. Each call re-targets it to this unit and
    /// re-enables it.
    /// </summary>
    public void addClickOnUnitHandler()
    {
        if (clickOnUnitHandler == null)
        {
            this.clickOnUnitHandler = this.gameObject.AddComponent<ClickOnUnitHandler>();
        }

        clickOnUnitHandler.unit = this;
        clickOnUnitHandler.enabled = true;
    }

    public void removeClickOnUnitHandler()
    {
        if (this.clickOnUnitHandler != null)
        {
            // After Destroy, Unity's overloaded null check makes the field compare equal to null,
            // so a later addClickOnUnitHandler adds a fresh component.
            GameObject.Destroy(this.clickOnUnitHandler);
        }
    }

    public void addDragMainCameraHandler()
    {
        if (this.dragMainCamera == null)
        {
            this.dragMainCamera = this.gameObject.AddComponent<DragMainCamera>();
        }

        dragMainCamera.enabled = true;
    }

    public void removeDragMainCameraHandler()
    {
        if (this.dragMainCamera != null)
        {
            GameObject.Destroy(this.dragMainCamera);
        }
    }

    public void removeBox2D()
    {
        if (this.boxCollider2D != null)
        {
            GameObject.Destroy(this.boxCollider2D);
        }
    }

    /// <summary>
    /// Releases the marker and clears the field so that setUserSelectedBullseye will spawn a new
    /// one next time.
    /// </summary>
    public void removeUserSelectedBulleye()
    {
        if (this.bullseye != null)
        {
            this.bullseye.hideAndRelease();
            this.bullseye = null;
        }
    }

    /// <summary>
    /// Gates never get a marker. An existing marker is kept as is and is positioned only when it is
    /// spawned.
    /// </summary>
    public void setUserSelectedBullseye()
    {
        // neu la cong, ko show cai bullseye de select.
        if (isGate())
        {
            return;
        }

        if (this.bullseye == null)
        {
            this.bullseye = BullseyeSpawnController.instance.spawn();

            // set vi tri cua unit
            var ppos = this.myTransform.position;
            this.bullseye.myTransform.position = ppos;
        }
    }

    /// <summary>
    /// Binds the effect to this unit and registers it both locally and with the turn controller.
    /// removeSkillEffect undoes both registrations.
    /// </summary>
    public void addSkillEffect(SkillEffect a)
    {
        a.unit = this;
        this.skillEffectList.Add(a);
        this.battleTurnController.addSkillEffect(a);
    }

    public void removeSkillEffect(SkillEffect a)
    {
        this.skillEffectList.Remove(a);
        this.battleTurnController.removeSkillEffect(a);
    }

    #region getValues

    /// <summary>
    /// Returns base armor plus each active effect's addArmor for this unit.
    /// </summary>
    public float getArmor()
    {
        float armorValue = this.armor;

        for (int i = 0; i < this.skillEffectList.Count; i++)
        {
            armorValue += this.skillEffectList[i].addArmor(this);
        }

        return armorValue;
    }

    public float getDamageBarrier()
    {
        float value = this.damageBarrier;

        for (int i = 0; i < this.skillEffectList.Count; i++)
        {
            value += this.skillEffectList[i].addDamageBarrier(this);
        }

        return value;
    }

    public float getMeleeDamage()
    {
        return this.meleeDamage;
    }

    public float getRangedDamage()
    {
        return this.rangedDamage;
    }

    /// <summary>
    /// Hàm convienent khi muốn set HP cho unit nhưng không cần tới đầy máu.
    /// </summary>
    /// <param name="addedHP">Value to be added to current unit HP. Negative value to reduce HP.</param>
    public void addHP(float addedHP)
    {
        // Clamps upward only. Example: initHealth 100, health 90, addHP(25) gives 100. A negative
        // value lowers health freely, and no death handling runs here.
        this.health += addedHP;
        if (this.health > this.initHealth)
        {
            this.health = this.initHealth;
        }

        this.unitHealthController.showHealth();
    }

    public float getHP()
    {
        return this.health;
    }

    public float getDamBlock()
    {
        return this.damageBlock;
    }

    public float getMagicalDamBarrier()
    {
        return this.magicalDamageBarrier;
    }

    public bool isGate()
    {
        // Units with ids 5000 to 5999 are gates and 6000 to 6999 are towers. These id checks are
        // independent of unitClass.
        return this.unitId >= 5000
            && this.unitId < 6000;
    }

    public bool isTower()
    {
        return this.unitId >= 6000
            && this.unitId < 7000;
    }

    public bool isBuilding()
    {
        return unitClass == UnitClass.Building;
    }

    public bool isHero()
    {
        return this.unitClass == UnitClass.Hero;
    }

    public bool isUnit()
    {
        return this.unitClass == UnitClass.Unit;
    }
    #endregion

    #region power

    public float getPower()
    {
        // A positive power from data wins. Otherwise power comes from a formula by army type.
        // Example, Infantry with initHealth 1000, armor 50, melee 20: 1000 × (1 + 0.3) × 1.25 + 20
        // × 8 = 1625 + 160 = 1785.
        if (power > 0)
        {
            return power;
        }
        switch (this.armyType)
        {
            case ArmyType.Infantry:
                return this.initHealth * (1 + 0.006f * this.armor) * 1.25f + this.meleeDamage * 8;

            case ArmyType.Supporter:
                return this.initHealth * (1 + 0.006f * this.armor) + this.meleeDamage * 4 + this.rangedDamage * 8;

            case ArmyType.Skirmisher:
                return this.initHealth * (1 + 0.006f * this.armor) * 1.5f + this.meleeDamage * 4 + this.rangedDamage * 8;
        }

        // Army types without a case above use this default formula.
        return this.initHealth * (1 + 0.006f * this.armor) + this.meleeDamage * 10;
    }
    #endregion

    #region events
    public void missTarget(UnitV2 fromUnit, UnitV2 targetUnit)
    {

    }

    /// <summary>
    /// Only evasion is forwarded to skills; missTarget does nothing.
    /// </summary>
    public void evade(UnitV2 fromUnit, UnitV2 targetUnit)
    {
        for (int i = 0; i < this.skills.Count; i++)
        {
            this.skills[i].evade(fromUnit, targetUnit);
        }
    }

    #endregion

    public float getCurrentDamageBarrier()
    {
        return this.currentDamageBarrier;
    }

    public float getMagicalResistance()
    {
        // Resistances combine multiplicatively. Example: base 0.2 and one effect adding 0.5 give
        // percent = 0.8 × 0.5 = 0.4, so the result is 0.6, not 0.7.
        float percent = 1 - this.magicDamageResistance;

        for (int i = 0; i < this.skillEffectList.Count; i++)
        {
            percent *= 1 - skillEffectList[i].addMagicalResistance();
        }

        return 1 - percent;
    }

    public float getFury()
    {
        // Fury is kept by the fury controller per unit, not on the unit itself.
        return this.battleTurnController.furyController.getFury(this);
    }

    public virtual void onFuryChanged()
    {
        int i;
        i = 0;
        for (i = 0; i < this.skills.Count; i++)
        {
            if (this.skills[i].enabled)
            {
                this.skills[i].onFuryChanged();
            }
        }
    }

    public void useFury(float fury)
    {
        this.battleTurnController.furyController.useFury(this, fury);
    }

    /// <summary>
    /// Unit trở về, back ve lai UI max trong sequence.
    /// </summary>
    public void retreat()
    {
        // Ends only enabled skills.
        for (int i = 0; i < this.skills.Count; i++)
        {
            if (this.skills[i].enabled)
            {
                this.skills[i].forceEndSkill();
            }
        }
    }

    #region skillEffects

    public float getAmplifyingIncomingDamage(UnitV2 fromUnit, UnitV2 target, UnityType damageType, AttackType atkType)
    {
        // Sums each effect's contribution, so the result is 0 when no effects are active. The four
        // getters below follow the same pattern for their own direction.
        float result = 0;
        for (int i = 0; i < this.skillEffectList.Count; i++)
        {
            result += this.skillEffectList[i].public_amplifyingIncomingDamage(fromUnit, target, damageType, atkType);
        }

        return result;
    }

    public float getAmplifyingOutgoingDamage(UnitV2 fromUnit, UnitV2 target, UnityType damageType, AttackType atkType)
    {
        float result = 0;
        for (int i = 0; i < this.skillEffectList.Count; i++)
        {
            result += this.skillEffectList[i].public_amplifyingOutgoingDamage(fromUnit, target, damageType, atkType);
        }

        return result;
    }

    public float getReducingIncomingDamage(UnitV2 fromUnit, UnitV2 target, UnityType damageType, AttackType atkType)
    {
        float result = 0;
        for (int i = 0; i < this.skillEffectList.Count; i++)
        {
            result += this.skillEffectList[i].public_reducingIncomingDamage(fromUnit, target, damageType, atkType);
        }

        return result;
    }

    public float getReducingOutgoingDamage(UnitV2 fromUnit, UnitV2 target, UnityType damageType, AttackType atkType)
    {
        float result = 0;
        for (int i = 0; i < this.skillEffectList.Count; i++)
        {
            result += this.skillEffectList[i].public_reducingOutgoingDamage(fromUnit, target, damageType, atkType);
        }

        return result;
    }
    #endregion

    #region Animator

    public void animatorDieCallbackEvent(int unitAnim)
    {
        // Animator event forwarded unchanged to the die controller.
        this.dieController.animatorDieCallbackEvent0(unitAnim);
    }

    public void animatorAttackCallBackEvent(int unitAnim)
    {
        for (int i = 0; i < this.skills.Count; i++)
        {
            // Only enabled skills that are currently in their skill receive the attack event, once
            // for gameplay and once for sound.
            if (this.skills[i].enabled && this.skills[i].isInSkill)
            {
                this.skills[i].animatorAttackCallBackEventInSkill(unitAnim);
                this.skills[i].animatorAttackCallBackEventForSound(unitAnim);
            }
        }
    }

    public void playRunAnim()
    {
        // Skips replay when the unit is already running, so the clip is not restarted.
        if (this.currentAnimState != UnitV2AnimState.RunAnim)
        {
            this.currentAnimState = UnitV2AnimState.RunAnim;

            // Animator.Play takes a state name, so animator states must be named exactly like the
            // enum members.
            this.animator.Play(this.currentAnimState.ToString());
        }
    }

    public void playOpenAnim()
    {
        this.animator.Play(UnitV2AnimState.open.ToString());
    }

    public void playPrepareAttackAnim()
    {
        // Same behaviour as playIdleAnim: both use StandAnim and skip replay if it is already
        // playing.
        if (this.currentAnimState == UnitV2AnimState.StandAnim)
        {
            return;
        }

        this.currentAnimState = UnitV2AnimState.StandAnim;
        this.animator.Play(this.currentAnimState.ToString());
    }

    public void playIdleAnim()
    {
        if (this.currentAnimState == UnitV2AnimState.StandAnim)
        {
            return;
        }

        this.currentAnimState = UnitV2AnimState.StandAnim;
        this.animator.Play(this.currentAnimState.ToString());
    }

    public void playAttackAnim(UnitV2AnimState anim)
    {
        // Attack, aim and die animations always restart, even when the same state is already
        // current.
        currentAnimState = anim;
        this.animator.Play(currentAnimState.ToString());
    }

    public void playAimAnim(UnitV2AnimState anim)
    {
        currentAnimState = anim;
        this.animator.Play(currentAnimState.ToString());
    }

    public void playDieAnim(UnitV2AnimState anim)
    {
        currentAnimState = anim;
        this.animator.Play(currentAnimState.ToString());
    }

    public void playAnim(string anim)
    {
        this.animator.Play(anim);
    }

    #endregion

    #region Events for skils effect

    /// <summary>
    /// Call this event after hit somebody, use for vamp effect, or your effect.
    /// </summary>
    /// <param name="damageEffect"></param>
    public void onMakeDamageByMe(DamageEffect damageEffect)
    {
        // Forwarded to enabled skills only.
        for (int i = 0; i < this.skills.Count; i++)
        {
            if (this.skills[i].enabled)
            {
                this.skills[i].onMakeDamageByMe(damageEffect);
            }
        }
    }

    /// <summary>
    /// Unit get damage effect, shake and print blue color for all unit is getting damage.
    /// Use for skill, not dame damage.
    /// </summary>
    public void shake()
    {
        if (isGate())
        {
            return;
        }

        // A cavalry unit hit during a cavalry turn does not shake.
        if (this.armyType == ArmyType.Cavalry && this.battleTurnController.currentTurn.armyType == ArmyType.Cavalry)
        {
            // ko shake
        } else
        {
            // Rotational shake of 4 on z over 0.2 s, using iTween.
            iTween.ShakeRotation(this.gameObject, iTween.Hash("z", 4f, "time", 0.2f));
        }
    }

    public void fadeHitDamageColor()
    {
        if (this.tintColorComponents != null)
        {
            for (int i = 0; i < this.tintColorComponents.Length; i++)
            {
                this.tintColorComponents[i].tintTo(BattleClientDefine.UNIT_GET_DAMAGE_COLOR);
            }
        }

        // Restarting the timer keeps the tint on until 0.3 s after the last hit when hits arrive
        // in quick succession.
        this.CancelInvoke("onFadeHitDamageColorComplete");
        this.Invoke("onFadeHitDamageColorComplete", .3f);
    }

    private void onFadeHitDamageColorComplete()
    {
        if (this.tintColorComponents != null)
        {
            for (int i = 0; i < this.tintColorComponents.Length; i++)
            {
                this.tintColorComponents[i].disableTint();
            }
        }
    }

    /// <summary>
    /// Unit get damage from all kinds of damage event. Attack or spell.
    /// Use for battle.
    /// </summary>
    /// <param name="damageEffect"></param>
    public void onGetDamage(DamageEffect damageEffect)
    {
        // Visual and skill reactions only. Health is not changed here; onGetDamage(float) does
        // that.
        if (isUnit())
        {
            if (damageEffect.createFadeColorFX)
            {
                this.fadeHitDamageColor();
            }
        } else if (isGate() && isNotDie()) {
            if (getMagicalDamBarrier() > 0)
            {
                // A gate plays underatk2 while its magical barrier is positive, and underatk
                // otherwise.
                animator.Play(UnitV2AnimState.underatk2.ToString());
            }
            else
            {
                animator.Play(UnitV2AnimState.underatk.ToString());
            }
        }

        int i;
        for (i = 0; i < this.skills.Count; i++)
        {
            if (this.skills[i].enabled)
            {
                this.skills[i].onGetDamage(damageEffect);
            }
        }

        if (damageEffect.createShakeFX)
        {
            this.shake();
        }
    }

    void removeAnimUnderHit()
    {
        // Resets an animator int parameter to 0.
        this.animator.SetInteger("UnderHit", 0);
    }

    void removeAnimShake()
    {
        this.animator.SetInteger("Shake", 0);
    }
    #endregion

    public void applyRune(ISFSObject runes)
    {
        // Runs once per unit until init clears the flag. A null runes object is ignored.
        if (runes != null && !this.isApplyRune)
        {
            // All bonuses are computed from base stats before any of them is applied, so runes do
            // not compound on each other.
            this.getStatsBonusFormRune(runes);
            this.addStatsFormRune();
            this.isApplyRune = true;
        }
    }
    private void getStatsBonusFormRune(ISFSObject runes)
    {
        float percentCount;
        int runeID;
        string[] runeKeys = runes.GetKeys();
        string runeKey = string.Empty;

        ISFSObject runeValues;
        ISFSObject runeInforID;

        for (int index = 0; index < runeKeys.Length; index++)
        {
            runeKey = runeKeys[index];
            runeValues = runes.GetSFSObject(runeKey);
            // Only entries with a positive percent count.
            if (runeValues.ContainsKey(GameDefine.Rune.R_PERCENT_FLOAT) && GameUtils.getFloat(runeValues, GameDefine.Rune.R_PERCENT_FLOAT)>0)
            {
                percentCount = GameUtils.getFloat(runeValues, GameDefine.Rune.R_PERCENT_FLOAT);
                runeID = runeValues.GetInt(GameDefine.Rune.R_TYPE_INT);
                // Rune details are looked up by the rune type id as a string key.
                runeInforID = RuntimeCenterData.RUNE_LIST.GetSFSObject(runeID.ToString());
                // If the rune's unit_type list holds this unit's type id, it grants stat bonuses.
                // Otherwise, if the list holds unitId, it grants fury.
                if (runeInforID.GetIntArray("unit_type").Contains(this.unitTypeId))
                {
                    this._unitRunes.Add(runeValues);
                    int runeArmorPercent = runeInforID.ContainsKey("armor_percent") ? runeInforID.GetInt("armor_percent") : 0;
                    float runeDamBlockPercent = runeInforID.ContainsKey("damage_block_percent") ? float.Parse(runeInforID.GetData("damage_block_percent").Data.ToString()) : 0;
                    int runeMeleeAtkPercent = runeInforID.ContainsKey("melee_atk_percent") ? runeInforID.GetInt("melee_atk_percent") : 0;
                    int runeRangedAtkPercent = runeInforID.ContainsKey("ranged_atk_percent") ? runeInforID.GetInt("ranged_atk_percent") : 0;
                    int runeDamBaPercent = runeInforID.ContainsKey("magic_damage_resistance_percent") ? runeInforID.GetInt("magic_damage_resistance_percent") : 0;
                    int runeHpPercent = runeInforID.ContainsKey("hp_percent") ? runeInforID.GetInt("hp_percent") : 0;
                    int runeDamMaPercent = runeInforID.ContainsKey("magical_damage_barrier_percent") ? runeInforID.GetInt("magical_damage_barrier_percent") : 0;

                    // Armor and magical-barrier bonuses are percentCount × rune value, unscaled.
                    // The other stats scale the base stat and divide by 100. Example: melee 100,
                    // percentCount 2, melee_atk_percent 10 give 100 × 2 × 10 / 100 = 20.
                    this.runeArmorBonus += (percentCount * runeArmorPercent);
                    this.runeMeleeBonus += (this.meleeDamage * percentCount * runeMeleeAtkPercent / 100f);
                    this.runeRangedBonus += (this.rangedDamage * percentCount * runeRangedAtkPercent / 100f);
                    this.runeDamBaBonus += (this.magicDamageResistance * percentCount * runeDamBaPercent / 100f);
                    this.runeHpBonus += (this.initHealth * percentCount * runeHpPercent / 100f);
                    this.runeDamMaBonus += (percentCount * runeDamMaPercent);
                    // The damage-block bonus is truncated to int per rune before being summed.
                    this.runeDamBlBonus += (int)(this.damageBlock*percentCount * runeDamBlockPercent / 100f);
                   
                }else if (runeInforID.GetIntArray("unit_type").Contains(this.unitId))
                {
                    int runeFuryPercent = runeInforID.ContainsKey("fury") ? runeInforID.GetInt("fury") : 0;
                    // Example: percentCount 2 and fury 50 add 2 × 50 / 100 = 1.
                    this.runeFuryBonus += (percentCount * runeFuryPercent/100f);
                }
            }
        }
    }

    private void addStatsFormRune()
    {
        this.armor += (runeArmorBonus);
        this.meleeDamage += (runeMeleeBonus);
        this.rangedDamage += (runeRangedBonus);
        // Maximum health rises and current health is refilled to the new maximum.
        this.initHealth += (runeHpBonus);
        this.health = this.initHealth;
        this.magicalDamageBarrier += (runeDamMaBonus);
        this.magicDamageResistance += (runeDamBaBonus);
        this.damageBlock += Mathf.FloorToInt(runeDamBlBonus);

        // Fury bonuses apply only to heroes. They go to the fury controller for this unit's army
        // type and side.
        if (this.isHero()) {
            this.addFuryByRune(runeFuryBonus);
        }
    }

    private void addFuryByRune(float fury)
    {
        this.battleTurnController.furyController.applyRuneFury(fury, this.armyType, this.unitSide);
    }

    public void blessingDefRune(ISFSObject runes)
    {
        // Elite units only show a notification, and nothing else changes.
        if (this.isElite)
        {
            new UnitIsElitedNotifycationAdapter().show();
        }else if(this.isUnit() && !isApplyRune)
        {
            // The replacement unit id is this unitId + 50, for example 1203 → 1253. It is spawned
            // on the same side. The last argument tells the spawner whether that side is the blue
            // side.
            int unitIDBuff = this.unitId+50;
            UnitV2 unitIDSpawn = this.battleTurnController.unitSpawnController.spawnUnit(unitIDBuff, this.unitSide, -999, this.unitSide == battleTurnController.battleDataAdapter.blueSide);
            if (unitIDSpawn.layoutSkill == null)
            {
                Debug.LogError("Blessing spell. spawnUnit.layoutSkill == null for " + unitIDBuff);
            }
            // The turn controller performs the swap between this unit and the spawned one.
            this.battleTurnController.blessing(this,unitIDSpawn);
                
            var blessingEffect = this.battleTurnController.fxSpawnController.spawn(FXType.DefendUp);
            blessingEffect.transform.position = this.gameObject.transform.position;

            this.battleTurnController.allBattleArmyInfo.updateHealth();
            // The spawned unit receives the same runes, since its own isApplyRune starts false
            // after init.
            unitIDSpawn.applyRune(runes);
            // Integer division ignores the last two digits, so 1203 and 1253 both give 12. The
            // marker then follows the spawned unit when the current selection matches.
            if (UnitMenuController.getIns().selectedUnitId / 100 == this.unitId / 100)
            {
                unitIDSpawn.setUserSelectedBullseye();
            }
        }
    }

    #region gate

    /// <summary>
    /// Phai goi hamm nay sau hmethod init.
    /// </summary>
    /// <param name="unit"></param>
    /// <returns></returns>
    public Vector3 getUnitPositionFor(UnitV2 unit)
    {
        // With at least 5 gate points, the point is chosen by the unit's row, which must be a
        // valid index into the list. With fewer points, the gate's own position is used.
        if (this.gatePointList.Count >= 5)
        {
            return this.gatePointList[unit.unitLocation.row].position;
        } else
        {
            return this.myTransform.position;
        }
    }

    #endregion gate

    public virtual void lookAt(Vector3 to)
    {
        // Stops any running shake first, so it does not keep rotating the unit after its facing is
        // set.
        iTween.Stop(this.gameObject, "ShakeRotation");

        Quaternion oldrotate = myTransform.rotation;
        // The unit faces right when the target is to its right, and is flipped otherwise. forward
        // is set to Vector3.right either way.
        if (to.x > this.myTransform.position.x)
        {
            oldrotate.y = 0;
        }
        else
        {
            oldrotate.y = 180;
        }
        oldrotate.x = 0;
        oldrotate.z = 0;
        this.forward = Vector3.right;

        myTransform.rotation = oldrotate;
    }

    /// <summary>
    /// Tương tự như animator callback nhưng được gọi trước khi animation battle xảy ra.
    /// Dùng để cho phép unit thực hiện một vài hành động ảnh hưởng tới sát thương.
    /// </summary>
    public void onBattlePreStart()
    {
        // Runs on every skill, disabled ones included. onBattleStart below does the same.
        int i;
        for (i = 0; i < this.skills.Count; i++)
        {
            this.skills[i].onBattlePreStart();
        }
    }

    /// <summary>
    /// Sự kiện khi battle bắt đầu, dùng để apply skill, ex:
    /// Cleanse spell.
    /// </summary>
    public void onBattleStart()
    {
        int i;
        for (i = 0; i < this.skills.Count; i++)
        {
            this.skills[i].onBattleStart();
        }
    }

    #region Unit FX

    public void addFX(FXType fx)
    {
        // fxController is created in init, so FX calls depend on init having run.
        fxController.addFX(fx);
    }

    public void updateFX()
    {
        fxController.updateFX();
    }

    public void addSoundFX(SoundType fx)
    {
        soundFXController.addSoundFX(fx);
    }

    public void updateSoundFX()
    {
        soundFXController.updateSoundFX();
    }

    #endregion

    #region Color

    public void setSelectedColor()
    {
        if (this.tintColorComponents != null)
        {
            for (int i = 0; i < this.tintColorComponents.Length; i++)
            {
                // Selection reuses the spell-disable tint colour. clearSelectedColor removes it.
                this.tintColorComponents[i].tintTo(BattleClientDefine.UNIT_SPELL_DISABLE_COLOR);
            }
        }
    }

    public void clearSelectedColor()
    {
        if (this.tintColorComponents != null)
        {
            for (int i = 0; i < this.tintColorComponents.Length; i++)
            {
                this.tintColorComponents[i].disableTint();
            }
        }
    }

    #endregion

    /// <summary>
    /// Check if an unit have a skill require fury. Don't call this method. Use for unit auto battle.
    /// </summary>
    /// <returns></returns>
    public bool isHaveFurySkill()
    {
        for (int i = 0; i < this.skills.Count; i++)
        {
            // True as soon as any one skill reports a fury skill.
            if (this.skills[i].isHaveFurySkill())
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Hàm giúp trả biết unit có normal ATK không.
    /// </summary>
    /// <returns></returns>
    public bool isHaveATKSkill()
    {
        for (int i = 0; i < this.skills.Count; i++)
        {
            // Checks skill type only, not whether the skill is enabled.
            if (this.skills[i].skillType == SkillType.ATK)
            {
                return true;
            }
        }
        return false;
    }

    public override System.String ToString()
    {
        // Prints "null" for the JSON part when no unit info was set.
        string jsonstr = "null";
        if (this.unitInfo != null) {
            jsonstr = this.unitInfo.ToJson();
        }
        return String.Format("[UnitV2] id: {0}, type: {1}, json: {2}", unitId, unitTypeId, jsonstr);
    }

    void OnDestroy()
    {
        // Releases the selection marker so it does not outlive the unit.
        removeUserSelectedBulleye();
    }
}
