/*
 * Building type whose only member is a constructor that passes the id and parent to BuildingV2.
 */
using UnityEngine;

public class EliteTempleV2 : BuildingV2
{
    public EliteTempleV2(int bId, Transform parent) : base(bId, parent) { }
}
