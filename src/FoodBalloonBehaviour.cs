/*
 * Swaps the sprite of a food balloon between the "has food" and "storage full" images.
 */
using UnityEngine;

[DisallowMultipleComponent]
public class FoodBalloonBehaviour : MonoBehaviour
{
    [SerializeField] private Sprite haveFoodSprite;
    [SerializeField] private Sprite fullFoodSprite;

    [SerializeField] private SpriteRenderer spriteRenderer;

    public void showHaveFood()
    {
        spriteRenderer.sprite = haveFoodSprite;
    }

    public void showFullFood(bool isFull)
    {
        // When isFull is true the full-storage sprite is shown; otherwise the has-food sprite is
        // shown.
        spriteRenderer.sprite = isFull ? fullFoodSprite : haveFoodSprite;
    }
}
