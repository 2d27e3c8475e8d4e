/*
 * Requests the airship food prefab when the task is built, then checks it on every updateMe call
 * until its prefab is present. At that point it creates one instance beside the anchor, starts its
 * movement if the player owns any land, and registers it with the home scene controller.
 */
using UnityEngine;

public class AirshipFoodLoadingAsyncTask : BaseAsyncTask
{
    PrefabDefine prefabDefine;
    Transform airshipAnchor;
    AirshipFood airshipFood;

    public AirshipFoodLoadingAsyncTask(string id,Transform airshipAnchor) : base(id)
    {
        this.airshipAnchor = airshipAnchor;
        string path = "Prefabs/Buildings/Airship/AirshipFood";
        prefabDefine = PrefabControllerV2.instance.loadPrefab(path);
    }

    public override void updateMe()
    {
        // isFinished is set before spawning, so further updateMe calls never create a second
        // instance.
        if(prefabDefine.prefab != null && !isFinished)
        {
            isFinished = true;
            showAirshipFood();
        }
    }

    void showAirshipFood()
    {
        GameObject instance = GameObject.Instantiate(prefabDefine.prefab);
        new SetParentJob(instance.transform, airshipAnchor.parent, false, false).exe();
        airshipFood = instance.GetComponent<AirshipFood>();
        airshipFood.anchor = airshipAnchor;
        if (LandManager.getMyLandTotal() > 0)
        {
            airshipFood.moveStart();
        }
        HomeSceneController.instance.airshipFood = airshipFood;
    }
}
