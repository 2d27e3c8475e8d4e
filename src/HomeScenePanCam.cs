/// <summary>
/// Pans the home scene camera from buildings, units and runes.
/// </summary>
public class HomeScenePanCam : PanCamera
{
    public enum ePanCamLayer
    {
        building = 10
    }
}
