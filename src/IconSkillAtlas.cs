/*
 * Named sprite atlas that uses the inherited name lookup and adds nothing.
 */
using UnityEngine;

public class IconSkillAtlas : BaseAtlas {
}
