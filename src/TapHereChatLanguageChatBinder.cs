using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Custom language for "Tap Here Chat"
/// </summary>
[RequireComponent(typeof(Text))]
[DisallowMultipleComponent]
public class TapHereChatLanguageChatBinder : MonoBehaviour
{

	void OnEnable ()
	{
		// Re-reads the text on every enable, so the label follows language changes made while it
		// was hidden.
		GetComponent<Text> ().text = new TapHereChatLanguageChat ().getText ();
	}
}
