/*
 * Tints a sprite by the local clock hour each time the object is enabled. The colour does not
 * change again while the object stays enabled.
 */
using System;
using UnityEngine;

[DisallowMultipleComponent]
public class DaySessionBehaviour : MonoBehaviour
{
    [SerializeField] private SpriteRenderer spriteRenderer;

    [SerializeField] private Color morningColor = Color.white;
    [SerializeField] private Color noonColor = Color.white;
    [SerializeField] private Color afternoonColor = Color.white;
    [SerializeField] private Color sunsetColor = Color.white;
    [SerializeField] private Color nightColor = Color.white;

    void OnEnable()
    {
        var hour = DateTime.Now.Hour;

        // Hours 7 to 11 use morningColor. Hour 6 is not included, so it falls through to
        // nightColor.
        if (hour > 6 && hour < 12)
        {
            spriteRenderer.color = morningColor;
        }
        else if (hour >= 12 && hour <= 13)
        {
            spriteRenderer.color = noonColor;
        }
        else if (hour > 13 && hour < 18)
        {
            spriteRenderer.color = sunsetColor;
        }
        else
        {
            spriteRenderer.color = nightColor;
        }
    }
}
