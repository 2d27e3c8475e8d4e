public class Constant
{
    /// <summary>
    /// Building types, as BuildingManager.getBuildingType returns them.
    /// </summary>
    public enum MENU_BUILDING
    {
        BUILDER_WARSHIP = 60
    }
}
