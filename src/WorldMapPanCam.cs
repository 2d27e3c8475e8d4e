/// <summary>
/// Pans the world map camera from the lands.
/// </summary>
public class WorldMapPanCam : PanCamera
{
}
