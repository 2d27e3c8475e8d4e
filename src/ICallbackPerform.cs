/// <summary>
/// A single callback taking an untyped object, so implementers must cast the argument.
/// </summary>
public interface ICallbackPerform
{
    void perform(object o);
}
