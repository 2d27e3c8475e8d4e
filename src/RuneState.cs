public enum RuneState
{
    Normal,
    Expire,
    SendingReuse,
    // The menu's name of an expired rune.
    Broken = Expire
}
