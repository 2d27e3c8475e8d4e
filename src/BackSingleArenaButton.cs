/*
 * Undoes what InfoSingleArenaButton.clickOn shows: hides the info panel and back button, and
 * brings back the info button and the point HUD.
 */
using UnityEngine;
using UnityEngine.UI;

public class BackSingleArenaButton : MonoBehaviour
{
	[Header ("Dialog")]
	public GameObject infoPanel;

	[Header ("Button")]
	public Button btnBack;
	public Button btnInfo;
	[Header ("HUD")]
	public Image iconPoint;

	public Text textPoint;

	public void clickOn ()
	{
		infoPanel.SetActive (false);
		btnBack.gameObject.SetActive (false);
		btnInfo.gameObject.SetActive (true);
		textPoint.gameObject.SetActive (true);
		iconPoint.gameObject.SetActive (true);
	}
}
