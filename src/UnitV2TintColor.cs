using UnityEngine;

/// <summary>
/// Tints one sprite of a unit. The colour is applied in LateUpdateMe, after the animator has
/// written its own, and disableTint gives the sprite its colour back.
/// </summary>
public class UnitV2TintColor : MonoBehaviour
{
    public SpriteRenderer spriteRenderer;

    private Color defaultColor;
    private Color tintColor;
    private bool isTint;

    public void init()
    {
        if (this.spriteRenderer == null)
        {
            this.spriteRenderer = this.GetComponent<SpriteRenderer>();
        }
        this.defaultColor = this.spriteRenderer.color;
        this.isTint = false;
    }

    public void tintTo(Color color)
    {
        this.tintColor = color;
        this.isTint = true;
    }

    public void disableTint()
    {
        this.isTint = false;
        this.spriteRenderer.color = this.defaultColor;
    }

    public void LateUpdateMe()
    {
        if (this.isTint)
        {
            this.spriteRenderer.color = this.tintColor;
        }
    }
}
