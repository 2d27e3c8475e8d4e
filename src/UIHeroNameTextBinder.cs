/*
 * Setting heroId writes the localized name from HeroNameResolver into the required Text. The
 * getter fetches the component on each use, and nothing is cached.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// hien thi text ten cua hero
/// </summary>
[RequireComponent(typeof(Text))]
[DisallowMultipleComponent]
public class UIHeroNameTextBinder : MonoBehaviour
{
    private Text heroNameText
    {
        get
        {
            return GetComponent<Text>();
        }
    }

    public int heroId
    {
        set
        {
            heroNameText.text = HeroNameResolver.resolve(value).getText();
        }
    }
}
