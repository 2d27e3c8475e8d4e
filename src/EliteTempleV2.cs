using UnityEngine;

/// <summary>
/// Adds no members of its own; everything comes from BuildingV2.
/// </summary>
public class EliteTempleV2 : BuildingV2
{
}
