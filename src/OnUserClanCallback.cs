/// <summary>
/// Notified when a player, possibly the local one, joins or leaves the clan room.
/// </summary>
public interface OnUserClanCallback
{
    void OnJoinClanRoom(string playerTag, bool isItMe);

    void OnLeaveClanRoom(string playerTag, bool isItMe);
}
