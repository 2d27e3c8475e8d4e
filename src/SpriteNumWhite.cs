/*
 * Atlas that can also return a sprite by its array position.
 */
using UnityEngine;

public class SpriteNumWhite : BaseAtlas {
	
	public Sprite getSpriteByIndex(int index){
		return sprites[index];
	} 
}
