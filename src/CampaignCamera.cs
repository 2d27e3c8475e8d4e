using UnityEngine;

/// <summary>
/// Camera of the campaign scene.
/// </summary>
public class CampaignCamera : MonoBehaviour
{
    /// <summary>
    /// Brings the selected land to the centre of the view, beside the scout panel.
    /// </summary>
    public void setPosScoutLand()
    {
        Vector3 land = CampaignSceneController.instance.selectedLand.myTransform.position;
        transform.position = new Vector3(land.x, land.y, transform.position.z);
    }
}
