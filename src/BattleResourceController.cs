/*
 * Holds the battle sprites set in the Inspector: ribbon states, win and lose banners, and hero
 * skill icons with their upgraded variants. The skill lookups map a numeric id to a sprite. The
 * hundreds digit selects one of four army-type arrays and the remainder selects a 1-based slot; id
 * 499 has its own sprite. Both lookup lists are filled on first use. The shared instance comes
 * from BattleTurnController rather than from a static field.
 */
using System.Collections.Generic;
using UnityEngine;

public class BattleResourceController : MonoBehaviour
{

    [Header("Ruban")]
    public Sprite enableRuban;
    public Sprite disableRuban;

    [Header("Result Battle")]
    public Sprite youWin;
    public Sprite youLose;

    [Header("Skill Icon")]
    public Sprite[] skillInfantry;
    public Sprite[] skillSkirmisher;
    public Sprite[] skillSupporter;
    public Sprite[] skillCavalry;
    public Sprite skill499;

    [Header("Skill Up")]
    public Sprite[] skillInfantryUp;
    public Sprite[] skillSkirmisherUp;
    public Sprite[] skillSupporterUp;
    public Sprite[] skillCavalryUp;
    public Sprite skill499Up;

    private List<Sprite[]> skillIcon = new List<Sprite[]>();
    private List<Sprite[]> skillIconUp = new List<Sprite[]>();

    public static BattleResourceController instance {
        get
        {
            return BattleTurnController.getIns().battleResourceController;
        }
    }

    public Sprite getIconSkillHero(int id) {
        // Fills the list once, in the order infantry, skirmisher, supporter, cavalry; that order
        // defines which array each hundreds digit selects.
        if (skillIcon.Count <= 0)
        {
            skillIcon.Add(skillInfantry);
            skillIcon.Add(skillSkirmisher);
            skillIcon.Add(skillSupporter);
            skillIcon.Add(skillCavalry);
        }
        if (id == 499)
        {
            return skill499;
        }
        else
        {
            // For example, id 302 gives skillIcon[2][1], which is the second sprite of
            // skillSupporter. Ids from 101 to 499 fit this scheme when the arrays are long enough.
            return skillIcon[(id / 100) - 1][(id % 100) - 1];
        }
    }

    public Sprite getIconSkillUpHero(int id) {
        if (skillIconUp.Count <= 0)
        {
            skillIconUp.Add(skillInfantryUp);
            skillIconUp.Add(skillSkirmisherUp);
            skillIconUp.Add(skillSupporterUp);
            skillIconUp.Add(skillCavalryUp);
        }
        if (id == 499)
        {
            return skill499Up;
        }
        else
        {
            // Uses the same index scheme as getIconSkillHero, applied to the upgraded arrays.
            return skillIconUp[(id / 100) - 1][(id % 100) - 1];
        }
    }

    public Sprite getUnitIcon(int unitId) {
        // Returns null for every unitId.
        return null;
    }

}
