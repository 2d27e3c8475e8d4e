/*
 * Shows a model for a spell, unit or building id. Setting the id destroys the current model,
 * resolves a prefab path from the id's numeric range and starts an asynchronous load. Update then
 * instantiates the loaded prefab under this object with the configured scale.
 */
using UnityEngine;

/// <summary>
/// Display unit image.
/// </summary>
[DisallowMultipleComponent]
public class UnitImage : MonoBehaviour
{
    private ResourceRequest resourceRequest;
    private GameObject unitObject;

    [SerializeField]
    Vector3 scale = Vector3.one;

    public int unitIdWithLevel
    {
        set
        {
            cleanUnitObject();

            string prefabPath = string.Empty;
            if (value < 1000)
            {
                // Spell ids are divided by 100 to get the map key; for example, 305 gives key 3.
                prefabPath = ResourceManager.Prefabs.Spell.spellMap[value / 100];
            }
            else if(value >= 1000 && value < 5000)
            {
                prefabPath = ResourceManager.Prefabs.Units.getUnitPrefabPathByUnitId(value, true, true);
            }
            else if (value >= 5000 && value < 7000)
            {
                var unitType = GameUtils.getUnitType(value);
                var unitLevel = GameUtils.getUnitLevel(value);
                // Ids from 5000 up to, but not including, 7000 resolve through the building map
                // entry for their type, using the level taken from the same id.
                prefabPath
                    = ResourceManager.Prefabs.Building.homeBuildingMap[unitType].resolve(unitType, unitLevel, true);
            }

            resourceRequest = Resources.LoadAsync(prefabPath);
        }
    }
   
    private void Update()
    {
        if (resourceRequest != null && resourceRequest.isDone)
        {
            onUnitPrefabLoaded(resourceRequest.asset as GameObject);
            // Cleared so the loaded prefab is instantiated only once.
            resourceRequest = null;
        }
    }

    private void onUnitPrefabLoaded(GameObject prefab)
    {
        GameObject unitObject = Instantiate(prefab) as GameObject;
        unitObject.transform.SetParent(transform, false);
        unitObject.transform.localScale = scale;
        this.unitObject = unitObject;
    }

    private void cleanUnitObject()
    {
        if (unitObject != null)
        {
            Destroy(unitObject);
        }
    }

}
