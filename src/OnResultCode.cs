/// <summary>
/// Told when a sent link code is answered: 1 the device is linked, 2 it failed.
/// </summary>
public interface OnResultCode
{
    void OnResultCode(int result);
}
