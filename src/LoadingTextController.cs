/*
 * Animates a loading label by adding a dot every 0.4 seconds while the component is enabled.
 */
using UnityEngine;
using UnityEngine.UI;
public class LoadingTextController : MonoBehaviour
{
    public Text LoadingText;
    void OnEnable()
    {
        startLoading();
    }
    
    private void changeText()
    {
        string current = LoadingText.text;
        string text = new LoadingLanguge().getText();
        // Removing the base text leaves only the dots, so the label cycles from zero to five dots:
        // with five left the length exceeds 4 and the label resets.
        current = current.Replace(text, string.Empty);
        if (current.Length > 4)
        {
            LoadingText.text = text;
        } else
        {
            LoadingText.text = text + current + ".";
        }
    }

    private void startLoading()
    {
        LoadingText.gameObject.SetActive(true);
        InvokeRepeating("changeText", 0, 0.4f);
    }

    private void stopLoading()
    {
        LoadingText.gameObject.SetActive(false);
        CancelInvoke("changeText");
    }
    void OnDisable()
    {
        stopLoading();
    }
}
