/// <summary>
/// Damage kind of a unit; a unit "type" of 0 is Physic.
/// </summary>
public enum UnityType
{
    Physic,
    Magic,
    Pure
}
