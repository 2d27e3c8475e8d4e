/*
 * Drives one battle HUD panel for a single ArmyType on one side: a head icon, a summed HP slider,
 * a mana slider when the panel shows a gate, and the fury gauge of a hero of that type.
 * updateUnitHead must run first after cleanUI, because it picks the unit, fills totalHp and
 * totalMp, may switch armyType to Building and records hero. OnEnable runs the three updates in
 * that order. updateHealth and updateFury then compare live values with cached ones, so sliders,
 * texts and animations change only when values move, and cleanUI through clearData restores the
 * original type.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class BattleArmyInfoController : MonoBehaviour
{
    [Header("Image of Ruban")]
    public Image rubanImage;
    [Header("Image của unit.")]
    public Image unitImage;
    public Animator unitAnimator;
    [Header("Text nằm dưới cái image.")]
    public Text firstText;
    [Header("Text nằm phía dưới firstText.")]
    public Text mpText;


    [Header("Set from Inspector, use for update info")]
    public ArmyType armyType;
    [Header("Set from Inspector, use for update info")]
    public UnitSide unitSide;

    [Header("Progress image, use for fury.")]
    public Image furyProgressImage;
    [Header("Fury object")]
    public GameObject furyObject;
    public Text furyText;
    public Animator furyAnimator;
    [Header("Fury image icon.")]
    public Image furyImageIcon;
    [Header("Fury image up")]
    public Image furyImageUp;

    [Header("Hp slider")]
    public Slider hpSlider;
    [Header("Mp slider")]
    public Slider mpSlider;

    /// <summary>
    /// Totals captured by updateUnitHead; they are the denominators of the slider values, and a
    /// zero totalHp makes updateHealth hide the HP slider.
    /// </summary>
    private int totalHp = 0;
    private int totalMp = 0;

    /// <summary>
    /// Last shown values, used to skip redraws when nothing changed; clearData zeroes them.
    /// </summary>
    private int currentHp = 0;
    private int currentMp = 0;
    private float currentFury = 0;

    /// <summary>
    /// Hero of this army type found by the scan in updateUnitHead; while it is null the fury gauge
    /// stays hidden.
    /// </summary>
    private UnitV2 hero;

    private BattleTurnController controller
    {
        get { return BattleTurnController.getIns(); }
    }

    private List<UnitV2> unitList
    {
        get { return this.unitSide == UnitSide.Left ? this.controller.leftUnits : this.controller.rightUnits; }
    }

    /// <summary>
    /// Only the right side has a gate and a tower; on the left both properties are null, so
    /// building panels never appear there.
    /// </summary>
    private UnitV2 gate
    {
        get { return this.unitSide == UnitSide.Right ? this.controller.rightGate() : null; }
    }

    private UnitV2 tower
    {
        get { return this.unitSide == UnitSide.Right ? this.controller.rightTower() : null; }
    }

    void OnEnable()
    {
        this.updateUnitHead();
        this.updateHealth();
        this.updateFury();
    }

    public void updateHealth()
    {
        // This also covers a tower panel, because the tower branch of updateUnitHead leaves
        // totalHp at the zero set by clearData.
        if (totalHp <= 0)
        {
            this.hpSlider.gameObject.SetActive(false);
            return;
        }

        int hp = this.getHpArmy();
        int mp = this.getMpArmy();

        // Tất cả unit đã die
        if (hp <= 0)
        {
            this.hpSlider.gameObject.SetActive(false);
            this.mpSlider.gameObject.SetActive(false);
            this.unitImage.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
            return;
        }

        // Redraws only when HP or mana changed; for a gate panel with a mana total this also
        // refreshes mana through mpController.
        if (hp != this.currentHp || mp != this.currentMp)
        {
            this.currentHp = hp;

            this.hpSlider.gameObject.SetActive(true);
            this.unitImage.color = Color.white;

            this.firstText.text = "" + hp;
            // The 1f factor makes the division floating point: 150 of 200 gives 0.75 rather than
            // integer 0.
            this.hpSlider.value = 1f * hp / totalHp;
            this.unitAnimator.Play("LostHp");

            // Neu dang cap nhat buidling - Thi phai cap nhat mana nua.
            if (this.gate != null && this.armyType == ArmyType.Building && totalHp > 0 && totalMp > 0)
            {
                this.mpController();
            }
        }
    }

    public void updateFury()
    {
        if (this.hero == null || this.hero.isDie())
        {
            this.furyAnimator.gameObject.SetActive(false);
            return;
        }

        this.furyAnimator.gameObject.SetActive(true);

        this.furyImageIcon.sprite = BattleResourceController.instance.getIconSkillHero(this.hero.unitId);
        this.furyImageUp.sprite = BattleResourceController.instance.getIconSkillUpHero(this.hero.unitId);

        float fury = this.hero.getFury();
        // The cast truncates, so fury 2.7 shows 2.
        this.furyText.text = "" + (int)fury;

        if (fury < 1f)
        {
            this.furyAnimator.Play("Idle");
        }

        // Fires when the rounded-up fury is at least one above the stored value: stored 1 and fury
        // 1.4 give 2 - 1 = 1, so FullFury plays.
        if (Mathf.CeilToInt(fury) - this.currentFury >= 1)
        {
            this.furyAnimator.Play("FullFury");
            this.furyProgressImage.fillAmount = 1;
        }

        if (Mathf.CeilToInt(fury) != this.currentFury)
        {
            this.currentFury = Mathf.CeilToInt(fury);
        }

        // Below 3 the bar shows only the fraction of the current point, so 1.4 leaves 0.4 and
        // replaces the fill of 1 set above; from 3 on, the value passed is 3 or more, which the
        // Image clamps to a full bar.
        if (fury < 3f)
        {
            this.furyProgressImage.fillAmount = fury - (int)fury;
        }
        else
        {
            this.furyProgressImage.fillAmount = fury;
        }
    }

    public void updateUnitHead()
    {
        if (this.controller != null)
        {
            UnitV2 unit = null;
            List<UnitV2> units = this.unitList;

            // On the right side a panel set to Infantry shows the gate instead, and one set to
            // Cavalry shows the tower; both switch armyType to Building, and clearData later reads
            // totalHp to tell which one it was.
            if (this.armyType == ArmyType.Infantry && this.gate != null)
            {
                unit = this.gate;
                this.armyType = ArmyType.Building;
                totalHp = (int)unit.initHealth;
                this.totalMp = 0;
                // A mana total is set only for gates whose unitId divided by 1000 is 5; otherwise
                // totalMp stays 0 and mpController is never called.
                if (unit.unitId / 1000 == 5)
                    this.totalMp = Mathf.CeilToInt(unit.getMagicalDamBarrier());
                this.unitImage.transform.localScale = Vector3.one;
            }
            else // Tower
                if (this.armyType == ArmyType.Cavalry && this.tower != null)
                {
                    // This branch leaves totalHp at zero, which clearData later reads to restore
                    // Cavalry.
                    this.armyType = ArmyType.Building;
                    unit = this.tower;
                    this.unitImage.transform.localScale = Vector3.one;
                }
                else
                {
                    // Scans in list order and stops at the first match for which isUnit is true;
                    // each non-unit match before it becomes hero, and if no unit matches, the last
                    // match is the one shown.
                    for (int i = 0; i < units.Count; i++)
                    {
                        if (units[i].armyType == this.armyType)
                        {
                            unit = units[i];
                            if (units[i].isUnit())
                            {
                                break;
                            }
                            else
                            {
                                this.hero = units[i];
                            }
                        }
                    }

                    // Sums initHealth of every unit of this type in unitList, truncating each to
                    // int, while getHpArmy counts only alive units; the HP slider is therefore
                    // live HP over starting HP.
                    totalHp = 0;
                    for (int i = 0; i < units.Count; i++)
                    {
                        if (units[i].armyType == this.armyType)
                        {
                            totalHp += (int)units[i].initHealth;
                        }
                    }
                }

            // Shown first, then hidden again below when no unit matched.
            this.unitImage.gameObject.SetActive(true);
            this.hpSlider.gameObject.SetActive(true);

            // Not found this Type:
            if (unit == null)
            {
                this.unitImage.gameObject.SetActive(false);
                this.hpSlider.gameObject.SetActive(false);
                return;
            }

            // Neu co unit - Tim Avatar cua
            if (unit.isUnit())
            {
                unitImage.sprite = HQUnlockAtlas.getHeadSprite(unit.unitTypeId);
            }
            else // Neu la Hero
                if (unit.isHero())
                {
                    unitImage.sprite = HQUnlockAtlas.getHeadSprite(unit.unitId);
                }
                else // Neu la Gate
                    if (unit.isGate())
                    {
                        this.unitImage.sprite = HQUnlockAtlas.getGateSprite(UnitManager.getRace(unit.unitId));
                    }
                    else // Neu la tháp
                        if (unit.isTower())
                        {
                            this.unitImage.sprite = HQUnlockAtlas.getTowerSprite(UnitManager.getRace(unit.unitId));
                        }

            return;
        }
    }

    public void changeTurn(TurnObject turnObject)
    {
        // Lights the ribbon when the turn belongs to this panel's type; after updateUnitHead a
        // building panel compares against Building.
        if (turnObject.armyType == this.armyType)
        {
            this.rubanImage.sprite = BattleResourceController.instance.enableRuban;
        }
        else
        {
            this.rubanImage.sprite = BattleResourceController.instance.disableRuban;
        }
    }

    public void cleanUI()
    {
        this.rubanImage.sprite = BattleResourceController.instance.disableRuban;
        this.unitImage.color = Color.white;

        this.mpSlider.gameObject.SetActive(false);

        // Mirrors the icon on the right side; updateUnitHead sets the scale back to one for the
        // gate and the tower.
        if (this.unitSide == UnitSide.Right)
        {
            this.unitImage.transform.localScale = new Vector3(-1f, 1f, 1f);
        }

        this.clearData();
    }

    private void mpController()
    {
        this.mpSlider.gameObject.SetActive(true);

        // Example: barrier 37.2 rounds up to 38, and with totalMp 50 the slider reads 0.76; the
        // value is still set when mp is 0, but the slider is then hidden.
        int mp = Mathf.CeilToInt(this.gate.getMagicalDamBarrier());
        if (mp != this.currentMp)
        {
            this.currentMp = mp;
            if (mp <= 0)
            {
                this.mpSlider.gameObject.SetActive(false);
                this.mpText.text = "" + 0;
            }
            else
            {
                this.mpText.text = "" + mp;
            }
            this.mpSlider.value = 1f * mp / totalMp;
        }
    }

    private int getHpArmy()
    {
        int hp = 0;
        if (this.armyType.Equals(ArmyType.Building) && this.gate != null)
        {
            return Mathf.CeilToInt(this.gate.getHP());
        }

        // For non-building panels, adds the HP of alive units of this type on the side, each
        // rounded up: 10.2 and 4.1 give 11 + 5 = 16.
        List<UnitV2> units = this.controller.getAliveUnitBySide(this.unitSide, true);

        foreach (UnitV2 unit in units)
        {
            if (unit.armyType.Equals(this.armyType))
            {
                hp += Mathf.CeilToInt(unit.getHP());
            }
        }
        return hp;
    }

    private int getMpArmy()
    {
        int mp = 0;
        if (this.armyType.Equals(ArmyType.Building) && this.gate != null)
        {
            return Mathf.CeilToInt(this.gate.getMagicalDamBarrier());
        }

        return mp;
    }

    private void clearData()
    {
        // Restores the type replaced in updateUnitHead: a positive totalHp means the gate branch
        // ran, so Infantry; zero means the tower branch, so Cavalry. This must happen before
        // totalHp is zeroed below.
        if (this.armyType.Equals(ArmyType.Building))
        {
            if (this.totalHp > 0)
            {
                this.armyType = ArmyType.Infantry;
            }
            else
            {
                this.armyType = ArmyType.Cavalry;
            }
        }
        this.totalHp = 0;
        this.currentHp = 0;
        this.currentFury = 0;
        this.currentMp = 0;
        this.hero = null;
    }
}
