/*
 * Moves its content to a given point, fills in the shield text, and keeps the ShieldController
 * that opened it.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shield tooltip; releases its controller's showInfo gate when destroyed.
/// </summary>
public class ShieldInfoPopup : MonoBehaviour
{
	public Text text;
	public GameObject content;

	[HideInInspector]
	public ShieldController controller;

	public void setPosition(Vector3 v, ShieldController controller)
	{
		this.controller = controller;
		content.transform.position = v;
		setText();
	}

	private void setText()
	{
		text.text = new ShieldInfoLanguage().getText();
	}

	/// <summary>
	/// If setPosition was never called, controller stays null and no gate is reopened.
	/// </summary>
	void OnDestroy()
	{
		if (controller != null)
		{
			controller.showInfo = true;
		}
	}
}
