using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Power stone tooltip; releases its controller's showInfo gate when destroyed.
/// </summary>
public class PowerStoneInfoPopUp : MonoBehaviour
{
	public Text text;
	public GameObject content;

	[HideInInspector]
	public PowerStoneController controller;

	public void setPosition(Vector3 v, PowerStoneController controller)
	{
		this.controller = controller;
		content.transform.position = v;
		setText();
	}

	private void setText()
	{
		text.text = new PowerStoneInfoLanguage().getText();
	}

	void OnDestroy()
	{
		if (controller != null)
		{
			controller.showInfo = true;
		}
	}
}
