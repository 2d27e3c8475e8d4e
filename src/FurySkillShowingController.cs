using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Cut-in shown while a hero casts a fury skill: the hero's skill icon over the battle.
/// </summary>
public class FurySkillShowingController : MonoBehaviour
{
    private static FurySkillShowingController ins;

    /// <summary>
    /// The scene's instance; without one, it is made from its prefab.
    /// </summary>
    public static FurySkillShowingController getIns()
    {
        if (ins == null)
        {
            ins = GameObject.Instantiate(Resources.Load<GameObject>("Prefabs/battle/UI/FurySkillShowing")).GetComponent<FurySkillShowingController>();
        }
        return ins;
    }

    public GameObject panel;
    public Image skillImage;

    private UnitV2 showingUnit;

    private void Awake()
    {
        ins = this;
    }

    /// <summary>
    /// With autoHide the cut-in closes itself after 1.2 s; otherwise the caster calls endShow0.
    /// A hero shows its skill icon, a building (the tower's volley) its unit icon.
    /// </summary>
    public static void show0(UnitV2 unit, bool autoHide)
    {
        FurySkillShowingController controller = getIns();
        controller.showingUnit = unit;
        controller.skillImage.sprite = unit.isHero()
            ? BattleResourceController.instance.getIconSkillHero(unit.unitId)
            : BattleResourceController.instance.getUnitIcon(unit.unitId);
        controller.panel.SetActive(true);
        if (autoHide)
        {
            controller.Invoke("endShowWhenTurnChanged", 1.2f);
        }
    }

    /// <summary>
    /// Only the unit being shown can close the cut-in.
    /// </summary>
    public static void endShow0(UnitV2 unit)
    {
        if (getIns().showingUnit == unit)
        {
            ins.endShowWhenTurnChanged();
        }
    }

    public void endShowWhenTurnChanged()
    {
        this.CancelInvoke("endShowWhenTurnChanged");
        this.showingUnit = null;
        this.panel.SetActive(false);
    }

    public static void hide()
    {
        if (ins != null)
        {
            ins.endShowWhenTurnChanged();
        }
    }
}
