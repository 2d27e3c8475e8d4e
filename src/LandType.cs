/// <summary>
/// The server's land types; a land's type is also the battle type it is scouted with.
/// </summary>
public class LandType
{
    public const int Resources = 0;
    public const int Normal = 1;
    public const int Competition = 2;
    public const int BlackFortress = 3;
    public const int BlackPortal = 4;
    public const int Invasion = 5;
    public const int ExpeditionPortal = 6;
    public const int Ruins = 7;
    public const int Camp = 8;
    public const int Pyramid = 9;
}
