/// <summary>
/// Kinds of unit skill: attack, always-on, defense and fury.
/// </summary>
public enum SkillType
{
    ATK,
    Always,
    Defense,
    Fury
}
