/*
 * Shows a rune's sprite: assigning mRune looks up an atlas sprite by the path built from its rune
 * and gem type.
 */
using UnityEngine;

[RequireComponent(typeof(SpriteRenderer))]
public class RuneSpriteRendererBinder : MonoBehaviour
{
	private SpriteRenderer spriteRenderer => GetComponent<SpriteRenderer>();

	public MRune mRune
	{
		set
		{
			spriteRenderer.sprite = AtlasController.instance.runeAtlas.getSpriteByName(RuneManager.getRunePath(value.runeType, value.gemType));
		}
	}
}
