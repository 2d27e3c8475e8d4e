public enum RuneState
{
    Normal,
    Expire,
    SendingReuse,
    Broken
}
