/*
 * Fades a cloud sprite to transparent after startLerpColor is set; updateMe is expected to be
 * called every frame from outside.
 */
using UnityEngine;

public class RegionClouds : MonoBehaviour
{
    public SpriteRenderer cloud;
    public bool startLerpColor;
    private Color toColor;
    public bool isComplete;

    void Start()
    {
        // The fade target keeps the starting RGB and sets alpha to zero.
        this.toColor = new Color(this.cloud.color.r, this.cloud.color.g, this.cloud.color.b, 0.0f);
    }

    public void updateMe()
    {
        if (this.startLerpColor && !isComplete)
        {
            // Unscaled time keeps the fade running while the game is paused. An eased lerp never
            // reaches zero exactly, so the fade stops at alpha 0.08.
            this.cloud.color = Color.Lerp(this.cloud.color, this.toColor, 3f * Time.unscaledDeltaTime);
            if (this.cloud.color.a <= 0.08f)
            {
                isComplete = true;
            }
        }
    }

    public void setColor(Color color)
    {
        this.cloud.color = color;
    }
}
