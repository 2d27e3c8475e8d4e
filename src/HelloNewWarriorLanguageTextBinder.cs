using UnityEngine;

/// <summary>
/// Empty component kept as a placeholder in the scene.
/// </summary>
public class HelloNewWarriorLanguageTextBinder : MonoBehaviour 
{
	void Start () 
	{
		
	}

	// Update is called once per frame
	void Update () 
	{
		
	}
}
