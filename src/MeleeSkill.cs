/// <summary>
/// The close-combat skill of a unit prefab; the home scene strips it from the units it shows.
/// </summary>
public class MeleeSkill : Skill
{
}
