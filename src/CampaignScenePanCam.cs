/// <summary>
/// Pans the campaign scene camera from the campaign lands.
/// </summary>
public class CampaignScenePanCam : PanCamera
{
}
