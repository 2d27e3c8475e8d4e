/// <summary>
/// Empty subclass of Building that adds no members of its own.
/// </summary>
public class EliteTemple : Building
{
   
}
