/// <summary>
/// Random source whose float and int draws are supplied by subclasses.
/// </summary>
public abstract class BaseRandomAdapter {
    protected BaseRandomAdapter() {}
    public abstract float random(float min, float max);
    public abstract int random(int min, int max);
}
