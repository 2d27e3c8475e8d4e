using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds one icon image reference; it has no behaviour of its own.
/// </summary>
[DisallowMultipleComponent]
public class ResourceIcon : MonoBehaviour
{
    [SerializeField]
    private Image iconImage;

    // Use this for initialization
    void Start()
    {				
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
