/*
 * Hides its own GameObject on Start; OnFbEvent opens the admin dialog through
 * FacebookEventController.
 */
using UnityEngine;


public class AdminObject : MonoBehaviour
{
    void Start()
    {
        gameObject.SetActive(false);
    }

    public void OnFbEvent()
    {
        FacebookEventController.instance.showAdminDialog();
    }

	public void OnProducReceipt()
    {  
    }
}
