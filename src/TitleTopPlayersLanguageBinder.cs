/*
 * Each time it is enabled, sets the required Text to the string from
 * TitleTopPlayersLanguage.getText().
 */
using UnityEngine;
using UnityEngine.UI;

[DisallowMultipleComponent]
[RequireComponent(typeof(Text))]
public class TitleTopPlayersLanguageBinder : MonoBehaviour
{

	private void OnEnable()
	{
		GetComponent<Text>().text = new TitleTopPlayersLanguage().getText();
	}
}
