using UnityEngine;

/// <summary>
/// A gate entry of the gate dialog; GateInfoDialog keeps the one it shows.
/// </summary>
public class GateItem : MonoBehaviour
{
}
