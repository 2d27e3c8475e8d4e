using UnityEngine;

public class UIAtlas : BaseAtlas {
	
    /// <summary>
    /// Needs the UI atlas loaded first; uiAtlas is null before that.
    /// </summary>
    public static Sprite getSprite(string name)
    {
		return AtlasController.instance.uiAtlas.getSpriteByName(name);
    }  

}
