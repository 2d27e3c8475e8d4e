using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Training-ground button (shown when the troops may be changed) that opens and closes the guide.
/// </summary>
public class TrainingGuideButtonController : MonoBehaviour
{
    public Button button;
    public GameObject guide;

    private void Start()
    {
        this.button.onClick.AddListener(this.onClick);
    }

    private void onClick()
    {
        this.guide.SetActive(!this.guide.activeSelf);
    }
}
