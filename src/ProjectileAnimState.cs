/// <summary>
/// The names are Animator state names.
/// </summary>
public enum ProjectileAnimState
{
    hit
}
