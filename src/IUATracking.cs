/// <summary>
/// One parameterless track call with no arguments or result.
/// </summary>
public interface IUATracking
{
    void track();
}
