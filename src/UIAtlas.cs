using UnityEngine;
using System.Collections.Generic;

public class UIAtlas : BaseAtlas {
	
    /// <summary>
    /// Needs the UI atlas loaded first; uiAtlas is null before that.
    /// </summary>
    public static Sprite getSprite(string name)
    {
		return AtlasController.instance.uiAtlas.getSpriteByName(name);
    }  

    public static Sprite star { get { return getSprite("Icon-Star"); } }
    public static Sprite starHide { get { return getSprite("Icon-Star-Hide"); } }

    /// <summary>
    /// Icon names follow "Icon-" + P/M (physic/magic) + M/R (melee/ranged) + "ATK"; no caller names the
    /// other attributes' icons, so those are looked up by the attribute's name ("Icon-UNIT_SIZE").
    /// </summary>
    public static Dictionary<UnitAttribute, Sprite> unitAttributeSpriteDic
    {
        get
        {
            var icons = new Dictionary<UnitAttribute, Sprite>();
            foreach (UnitAttribute attribute in System.Enum.GetValues(typeof(UnitAttribute)))
            {
                icons[attribute] = getSprite("Icon-" + attribute);
            }
            icons[UnitAttribute.PHYSIC_MELEE] = getSprite("Icon-PMATK");
            icons[UnitAttribute.PHYSIC_RANGED] = getSprite("Icon-PRATK");
            icons[UnitAttribute.MAGIC_MELEE] = getSprite("Icon-MMATK");
            icons[UnitAttribute.MAGIC_RANGED] = getSprite("Icon-MRATK");
            return icons;
        }
    }

}
