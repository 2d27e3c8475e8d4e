using UnityEngine;

/// <summary>
/// Sits on a rune item of the troop dialog and carries its remaining use count.
/// </summary>
public class TouchHandleRune : MonoBehaviour
{
    public int number;
}
