/*
 * Each click on this Button deactivates hideObject and then activates showObject, through one
 * listener added in Start.
 */
using UnityEngine;
using UnityEngine.UI;

[DisallowMultipleComponent]
[RequireComponent(typeof(Button))]
public class ShowHideButton : MonoBehaviour {

    [SerializeField]
    private GameObject hideObject;
    [SerializeField]
    private GameObject showObject;

	void Start () {
        GetComponent<Button>().onClick.AddListener(delegate {

            hideObject.SetActive(false);
            showObject.SetActive(true);

        });

	}
	
	
}
