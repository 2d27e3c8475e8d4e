using UnityEngine;

/// <summary>
/// Its own type, so GetComponent can find the rune atlas.
/// </summary>
public class RuneAtlas : BaseAtlas {
}
