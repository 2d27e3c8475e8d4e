/// <summary>
/// Battlefield placement: a point's height follows its depth.
/// </summary>
public class WorldUtil
{
    public static float getY(float z)
    {
        return z;
    }
}
