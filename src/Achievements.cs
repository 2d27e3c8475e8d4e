using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The achievements dialog of the older code; its rows (AchieventItem) add the claim buttons they
/// hid to listAchievement.
/// </summary>
public class Achievements : MonoBehaviour
{
	public List<GameObject> listAchievement = new List<GameObject>();
}
