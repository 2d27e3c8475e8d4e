/*
 * Observatory with id 71 that only sets its width.
 */
using UnityEngine;
using Sfs2X.Entities.Data;

public class ObservatoryV2 : BuildingV2
{
    public ObservatoryV2(Transform parent)
        : base(71, parent)
    {
        width = 5.51f;
    }
}
