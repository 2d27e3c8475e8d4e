/*
 * Fills a hero panel from an SFSHero: the image and name binders, the power text, four attribute
 * groups, a skill group and four item slots. Each reference is null-checked, and the arrays are
 * used only when they hold exactly four entries, so a panel lacking a part still shows the others.
 * Item-slot clicks from the four slot binders are re-raised through this component's
 * onHeroItemClick, wired once in Start.
 */
using UnityEngine;
using UnityEngine.Serialization;
using UnityEngine.UI;

[DisallowMultipleComponent]
public class UIHeroBinder : MonoBehaviour
{
	//英雄图片，根据highValue来显示英雄缩略图
	[SerializeField]
	UIHeroImageBinder
		heroImage;
	//展示英雄的名称
	[SerializeField]
	UIHeroNameTextBinder
		heroNameText;
	//展示英雄的强点数值
	[SerializeField]
	Text
		heroPowerValueText;

	//展示英雄的属性，(战，远，血，甲），需要展示的数据在sfsHero中已经进行了计算
	[SerializeField]
	UnitAttributeGroup[] heroAttributeGroups;
    [SerializeField]
    UIHeroSkillGroupBinder uiHeroSkillGroupBinder;
	[FormerlySerializedAs("heroItemBinders")]
	[SerializeField]
	UIHeroItemBinder[] heroItemBinders;
	SFSHero _sfsHero;
	public readonly UIHeroItemBinder.OnHeroItemClick onHeroItemClick = new UIHeroItemBinder.OnHeroItemClick ();

	void Start ()
	{
		// Subscribes once per component, so panel users listen on a single event instead of four
		// slot binders.
		if (heroItemBinders != null && heroItemBinders.Length == 4) {
			for (int i = 0; i < 4; i++) {
				// The lambda forwards the clicked slot's collapseItemId unchanged.
				heroItemBinders [i].onHeroItemClick.AddListener ((collapseItemId) => {
					onHeroItemClick.Invoke (collapseItemId);
				});
			}
		}
	}

	/// <summary>
	/// The property is write-only, and each assignment redraws every bound part from the new hero.
	/// </summary>
	public SFSHero sfsHero {
		set {
			_sfsHero = value;
			if (heroImage != null) {
				heroImage.sfsHero = _sfsHero;
			}

			if (heroNameText != null) {
				heroNameText.heroId = _sfsHero.heroId;
			}
            
			if (heroPowerValueText != null) {
				heroPowerValueText.text = _sfsHero.heroValue.power.ToString ();
			}
			if (heroAttributeGroups != null && heroAttributeGroups.Length == 4) {
                // The array order is fixed: index 0 is melee attack, 1 ranged attack, 2 health and
                // 3 armor.
                heroAttributeGroups[0].setAttributeValue(UnitAttribute.PHYSIC_MELEE, _sfsHero.heroValue.meleeAtk.ToString());
                heroAttributeGroups[1].setAttributeValue(UnitAttribute.PHYSIC_RANGED, _sfsHero.heroValue.rangedAtk.ToString());
                heroAttributeGroups[2].setAttributeValue(UnitAttribute.UNIT_HEALTH, _sfsHero.heroValue.hp.ToString());
                heroAttributeGroups[3].setAttributeValue(UnitAttribute.PHYSIC_ARMOR, _sfsHero.heroValue.armor.ToString());
            }
            if (uiHeroSkillGroupBinder != null) {
               uiHeroSkillGroupBinder.showSFSHero(_sfsHero);
			}
			if (heroItemBinders != null && heroItemBinders.Length == 4) {
				for (int i = 0; i < 4; i++) {
					// collapseItemIdMap is keyed from 1, so slot i reads key i + 1; slot 0 shows
					// key 1 and slot 3 shows key 4.
					heroItemBinders [i].showCollapseItemId (_sfsHero.collapseItemIdMap [i + 1]);
				}
			}
		}
	}
}
