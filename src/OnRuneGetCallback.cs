using Sfs2X.Entities.Data;

/// <summary>
/// A listener of RuneManager: it gets the player's rune inventory after each "runeGet" reply.
/// </summary>
public interface OnRuneGetCallback
{
    void OnRuneGetCallback(ISFSObject runes);
}
