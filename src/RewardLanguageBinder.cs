/*
 * On every enable, sets the required Text to RewardLanguage's string, so each re-enable refreshes
 * it.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(Text))]
[DisallowMultipleComponent]
public class RewardLanguageBinder : MonoBehaviour
{
    private void OnEnable()
    {
        GetComponent<Text>().text = new RewardLanguage().getText();
    }

}
