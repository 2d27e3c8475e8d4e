using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Resolve a sound to play when a unit appear.
/// </summary>
public class UnitAppearSoundResolver
{
    /// <summary>
    /// Keyed by an int id; starts empty and is filled elsewhere.
    /// </summary>
    public static Dictionary<int, SoundType> soundDic = new Dictionary<int, SoundType>();
}

public class UnitAppearSoundBinder : MonoBehaviour
{

}
