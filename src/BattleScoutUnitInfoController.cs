/*
 * Fills the unit detail panel for a chosen UnitV2: portrait, name and level, a list of stat rows,
 * and the skill icon, name and description. showUnitInfo stores the unit, runs showInfo,
 * showStats, showDataSkill and showEffect in that order, and only then activates the panel; each
 * of these reads the stored unitScout field. showInfo dispatches on hero, tower, gate or ordinary
 * unit to choose the portrait and name source. Stat rows are instantiated from the itemStat prefab
 * under statParent and cleared at the start of each showStats call.
 */
using UnityEngine;
using UnityEngine.UI;

public class BattleScoutUnitInfoController : MonoBehaviour
{

    #region public manageable Variables

    [Header ("Skill image")]
    public Image skillImage;

	[Header ("Skill name text")]
	public Text skillNameText;

	[Header ("Skill desc Text")]
	public Text skillDescText;

	[Header ("Unit name text")]
	public Text unitNameText;

	[Header ("Unit level text")]
	public Text unitLevelText;

	[Header ("Unit image")]
	public Image unitImage;

	[Header ("Stat")]
	public Transform statParent;
	public GameObject itemStat;

	//Battle Controller
	public BattleTurnController battlecontroller;


	//======= Sprite ========
	[Header ("Sprite")]
	public Sprite meleeSprite;
	public Sprite rangeSprite;
	public Sprite MMATKSprite;
	public Sprite MRATKSprite;
	public Sprite heathSprite;
	public Sprite protectedSprite;
	public Sprite blockSprite;
	public Sprite shiedSprite;
	public Sprite barrierSprite;
	public Sprite PureSprite;


	//Child
	[Header ("Child")]
    public Animator _troop;
    public Animator _stat;
    public Animator _skill;



    #endregion

    #region private Variables

    static BattleScoutUnitInfoController instance;
	/// <summary>
	/// Unit currently on display; every private show method dereferences it, so it must be set
	/// first.
	/// </summary>
	UnitV2 unitScout;
	public IBattleAdapter battleAdapter {
		get {
			return battlecontroller.battleDataAdapter;
		}
	}
    #endregion

    #region Public functions
    public static BattleScoutUnitInfoController getIns ()
	{
		return instance;
	}
	private void Awake()
	{
		instance = this;
	}

	//CloseButton
	public void clickOn ()
	{
		SoundEffectController.spawn0 (SoundType.Button, false);
	}

	//Show Unit info
	public void showUnitInfo (UnitV2 unitScout)
	{
		this.unitScout = unitScout;
		//Show data
		showInfo ();
		showStats ();
		showDataSkill ();
		showEffect ();
		// Activated last, so showInfo's activeSelf check plays the show animations only when the
		// panel was already open, e.g. when switching from one unit to another.
		gameObject.SetActive (true);

	}

    #endregion

    #region Private functions
    #region Unit info

    void showInfo ()
	{
		if (unitScout.isHero ())
			showHeroInfo ();
		else {

			if (unitScout.isTower ())
				showTowerInfo ();
			else
			if (unitScout.isGate ())
				showGateInfo ();
			else
				showUnitInfo ();
		}
        if (gameObject.activeSelf)//khi mà của sổ thông tin đc bật ở trong battle
        {
            _stat.Play("show");
            _troop.Play("show");
            _skill.Play("show");
        }
	}

	//Stat
	void showStats ()
	{
		// Old rows are removed first so rows don't pile up across calls.
		clearStats ();

		float meleeDam = unitScout.getMeleeDamage ();
		float rangedDam = unitScout.getRangedDamage ();

		float hp = unitScout.getHP ();

		float arm = unitScout.getArmor ();
		float blDam = unitScout.getDamBlock ();

		float maDam = unitScout.getMagicalDamBarrier ();
		float baDam = unitScout.getCurrentDamageBarrier ();


		float meleeDamRBonus = unitScout.runeMeleeBonus;
		float rangedDamRBonus = unitScout.runeRangedBonus;

		float hpRBonus = unitScout.runeHpBonus;

		float armRBonus = unitScout.runeArmorBonus;
		float blDamRBonus = unitScout.runeDamBlBonus;

		float maDamRBonus = unitScout.runeDamMaBonus;
		float baDamRBonus = unitScout.runeDamBaBonus; 
        

        // Physic units get melee and ranged rows with the physical icons; every other type gets
        // the magic icons.
        if (unitScout.unitType.Equals(UnityType.Physic))
        {

            bornStatItem(meleeSprite, meleeDamRBonus, meleeDam);
            bornStatItem(rangeSprite, rangedDamRBonus, rangedDam);
        }
        else
        { //Magic Unit

            // Integer division groups ids by hundreds, e.g. 6412 / 100 = 64.
            if (unitScout.unitId / 100 == 64)
            {  //Nếu là Archer Pure thì chỉ hiển thị attack Archer để tránh trùng lặp
                bornStatItem(PureSprite, rangedDamRBonus, rangedDam);
            }
            else
            {
                bornStatItem(MMATKSprite, meleeDamRBonus, meleeDam);
                bornStatItem(MRATKSprite, rangedDamRBonus, rangedDam);
            }
        }
       
		// bornStatItem skips values of zero or less, so the number of rows varies by unit.
		bornStatItem (heathSprite, hpRBonus, hp);

		bornStatItem (protectedSprite, armRBonus, arm);
		bornStatItem (blockSprite, blDamRBonus, blDam);

		bornStatItem (shiedSprite, maDamRBonus, maDam);
		bornStatItem (barrierSprite, baDamRBonus, baDam);

	}


	//Show skill
	/// <summary>
	/// Data skill.
	/// </summary>
	void showDataSkill ()
	{
		// The skill icon is shown and the description box collapsed until it is opened.
		skillImage.gameObject.SetActive (true);
		skillDescText.transform.parent.gameObject.SetActive (false);

        int skillId = 0;

		if (!unitScout.isHero ()) {
            // Non-hero skills key on the id's hundreds, e.g. unitId 1207 gives skillId 12 and
            // lookup key 1200; heroes use the full unitId for both.
            skillId = unitScout.unitId / 100;
            
            int skillLevel = skillId * 100;

            skillImage.sprite = AtlasController.instance.iconSkillAtlas.getSpriteByName(string.Format("IconSkill{0}", skillId));

			BaseLanguageAdapter unitSkillName = UnitTitleSkillResolver.resolve (skillLevel);
			// A null resolver result leaves the previous unit's text in place.
			if (unitSkillName != null) {
				skillNameText.text = unitSkillName.getText ();
			}

			BaseLanguageAdapter unitSkillDesc = UnitDesSkillResolver.resolve (skillLevel);
			if (unitSkillDesc != null) {
				skillDescText.text = unitSkillDesc.getText ();
			}
		}
		//Hero
		else {

            skillId = unitScout.unitId;

            skillImage.sprite = AtlasController.instance.iconSkillAtlas.getSpriteByName(string.Format("IconSkill{0}", skillId));

			BaseLanguageAdapter heroSkillName = HeroTitleSkillResolver.resolve (skillId);
			if (heroSkillName != null) {
				skillNameText.text = heroSkillName.getText ();
			}

			BaseLanguageAdapter heroSkillDesc = HeroDesSkillResolver.resolve (skillId);
			if (heroSkillDesc != null) {
				skillDescText.text = heroSkillDesc.getText ();
			}
		}
	}

	/// <summary>
	/// Effect.
	/// </summary>
	void showEffect ()
	{

		for (int i = 0; i < gameObject.transform.childCount; i++) {

		}
	}

	#endregion

	#region Bottle neck

	//Show hero
	void showHeroInfo ()
	{
		//Image
		unitImage.sprite = HQUnlockAtlas.getHeadSprite (unitScout.unitId);

		//Name
		BaseLanguageAdapter heroUnitName = HeroNameResolver.resolve (unitScout.unitId);
		if (heroUnitName != null) {
			unitNameText.text = heroUnitName.getText ();
		}

		//Lv
		unitLevelText.text = new HeroLanguage ().getText ();

	}

	//Show unit
	void showUnitInfo ()
	{
		//Image
		unitImage.sprite = HQUnlockAtlas.getHeadSprite (unitScout.unitTypeId);

		//Name
		int unitLv = UnitManager.getLv (unitScout.unitId);
		int unitNameId = 0;
		// Levels above 50 pick a name key ending in 50, e.g. unitId 1207 at level 60 gives 1250
		// and at level 50 gives 1200; this level comes from UnitManager, not unitInfo.
		if (unitLv > 50) {
            unitNameId = unitScout.unitId / 100 * 100 + 50;
		} else {
            unitNameId = unitScout.unitId / 100 * 100;
		}

		BaseLanguageAdapter UnitName = UnitNameResolver.resolve (unitNameId);
		if (UnitName != null) {
			unitNameText.text = UnitName.getText (); 
		}
		//Lv
		if (!unitScout.unitInfo.IsNull ("lv")) {
			unitLevelText.text = new LvLanguage ().getText () + unitScout.unitInfo.GetInt ("lv");
		}

	}

	//Show tower
	void showTowerInfo ()
	{

		// The sprite is chosen by the last digit of unitTypeId, e.g. 23 % 10 = 3; showGateInfo
		// does the same for gates.
		unitImage.sprite = HQUnlockAtlas.getTowerSprite (unitScout.unitTypeId % 10);
		showInfoBuilding ();

	}
	//Show gate
	void showGateInfo ()
	{
		unitImage.sprite = HQUnlockAtlas.getGateSprite (unitScout.unitTypeId % 10);
		showInfoBuilding ();

	}

	/// <summary>
	/// Building
	/// </summary>
	void showInfoBuilding ()
	{

		unitNameText.text = BuildingManager.getBuildingName (unitScout.unitTypeId, 0);

		//Lv
		if (!unitScout.unitInfo.IsNull ("lv")) {
			unitLevelText.text = new LvLanguage ().getText () + unitScout.unitInfo.GetInt ("lv");
		}
	}

	#endregion

	//======== Util ========
	///<summary>
	///Hàm dùng chung load itemStat (hiển thị sức mạnh + bonus rune)
	///</summary>
	///<param name="icon">chỉ tượng hình miêu tả sức mạnh</param>
	///<param name="bonus">sức mạnh bonus của rune </param>
	///<param name="value">sức mạnh</param> 
	void bornStatItem (Sprite icon, float bonus, float value)
	{ 
		// Zero or negative values produce no row at all.
		if (value <= 0)
			return; 

		string valueView;

		// With a rune bonus the value is rounded to one decimal (12.34 becomes 12.3) and left
		// uncoloured; without one, the raw float is wrapped in a white colour tag.
		if (bonus > 0) {

			valueView = trimFloat (value).ToString ();


		} else {

			valueView = "<color=White>" + value + "</color>";
		}

		///Tạo item hiển thị chỉ số thánh nhóc com  pắc nè 
		GameObject objStatItem_ = Instantiate (itemStat);
		// The prefab must have an Image as child 0 and a Text as child 1.
		new SetParentJob (objStatItem_.transform, statParent, false, false).exe ();
		objStatItem_.transform.GetChild (0).GetComponent<Image> ().sprite = icon;
		objStatItem_.transform.GetChild (1).GetComponent<Text> ().text = valueView;

	}

	void clearStats ()
	{
		for (int i = 0; i < statParent.childCount; i++) {

			// Destroy only takes effect later in the frame, so childCount stays fixed and indexing
			// by i reaches every row.
			Destroy (statParent.GetChild (i).gameObject);

		}
	}

	float trimFloat (float f)
	{
		// Math.Round defaults to rounding halves to even, so 0.25 becomes 0.2.
		return (float)System.Math.Round (f, 1);
	}

    #endregion
}
