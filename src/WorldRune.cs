using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Rune colours by the lower-case colour name of the rune list.
/// </summary>
public class WorldRune
{
    public static readonly Dictionary<string, Color32> runeColorMap = new Dictionary<string, Color32>()
    {
        { "red", new Color32(255, 0, 0, 100) },
        { "green", new Color32(75, 255, 136, 100) },
        { "purple", new Color32(137, 75, 255, 100) },
        { "blue", new Color32(0, 125, 255, 255) }
    };
}
