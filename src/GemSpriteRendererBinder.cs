/*
 * Sets the attached SpriteRenderer's sprite to the atlas gem image for the rune's gem type.
 */
using UnityEngine;

[RequireComponent(typeof(SpriteRenderer))]
public class GemSpriteRendererBinder : MonoBehaviour
{
	private SpriteRenderer spriteRenderer => GetComponent<SpriteRenderer>();

	public MRune mRune
	{
		set
		{
			spriteRenderer.sprite = RuneAtlas.getGemSprite(value.gemType);
		}
	}
}
