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
    /// Icon names follow "Icon-" + P/M (physic/magic) + M/R (melee/ranged) + "ATK"; other attributes have no entry.
    /// </summary>
    public static Dictionary<UnitAttribute, Sprite> unitAttributeSpriteDic
    {
        get
        {
            return new Dictionary<UnitAttribute, Sprite>()
            {
                { UnitAttribute.PHYSIC_MELEE, getSprite("Icon-PMATK") },
                { UnitAttribute.PHYSIC_RANGED, getSprite("Icon-PRATK") },
                { UnitAttribute.MAGIC_MELEE, getSprite("Icon-MMATK") },
                { UnitAttribute.MAGIC_RANGED, getSprite("Icon-MRATK") }
            };
        }
    }

}
