/*
 * Maps a building id to the info-dialog adapter for one of four tower types, creating a new
 * adapter on each call. Any other id returns null, so callers must check the result.
 */
using UnityEngine;


public class TowerInfoDialogAdapterResolver
{
    static public TowerInfoDialogAdapter resolve(int buildingId)
    {
        switch ((BuildingId)buildingId)
        {
            case BuildingId.TOWER1:
                return new CannonTowerInfoDialogAdapter(buildingId);
            case BuildingId.TOWER4:
                return new FireTowerInfoDialogAdapter(buildingId);
            case BuildingId.TOWER2:
                return new ThunderTowerInfoDialogAdapter(buildingId);
            case BuildingId.TOWER3:
                return new BlizzardTowerInfoDialogAdapter(buildingId);
            default:
                break;
        }
        return null;
    }
}
