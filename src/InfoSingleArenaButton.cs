/*
 * Plays a button sound and switches the arena view into info mode: the info panel and back button
 * appear, while the info button and point HUD hide.
 */
using UnityEngine;
using UnityEngine.UI;

public class InfoSingleArenaButton : MonoBehaviour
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
		SoundEffectController.spawn0 (SoundType.Button, false);
		infoPanel.SetActive (true);
		btnBack.gameObject.SetActive (true);
		btnInfo.gameObject.SetActive (false);
		textPoint.gameObject.SetActive (false);
		iconPoint.gameObject.SetActive (false);
	}
}
