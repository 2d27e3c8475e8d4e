/// <summary>
/// Told when a link code request ends: 1 the code is ready, 2 the player is not logged in.
/// </summary>
public interface OnReceiveCode
{
    void OnReceiveCode(int result);
}
