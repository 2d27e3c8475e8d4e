using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The effect shown when an achievement reaches a new tier: its name and one star per tier reached.
/// </summary>
public class UnlockAchievement : MonoBehaviour
{
    public Text nameText;
    public GameObject[] stars;

    public void setData(int tier, string achievementName)
    {
        nameText.text = achievementName;
        for (int i = 0; i < stars.Length; i++)
        {
            stars[i].SetActive(i < tier);
        }
        // The effect plays once and goes.
        Destroy(gameObject, 3f);
    }
}
