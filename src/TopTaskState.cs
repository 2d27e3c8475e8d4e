/// <summary>
/// States of a top task entry: normal, sending, removed, off the list.
/// </summary>
public enum TopTaskState
{
    normal,
    sending,
    remove,
    outoflist
}
