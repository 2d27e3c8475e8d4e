using UnityEngine;

/// <summary>
/// The stats panel of one hero: picture, name, power, attributes, skills and items.
/// </summary>
[DisallowMultipleComponent]
public class HeroInfoDialog : MonoBehaviour
{
    [SerializeField]
    private UIHeroBinder uiHeroBinder;

    [HideInInspector]
    public GameObject dialog_parent;
    [HideInInspector]
    public int bId;

    /// <summary>
    /// The older forge dialog passes the hero's item ids too; the player's hero data holds the same.
    /// </summary>
    public void setData(int heroId, int[] items)
    {
        showSFSHero(SmartFoxConnection.getIns().userHeroes[heroId]);
    }

    public void showSFSHero(SFSHero sfsHero)
    {
        uiHeroBinder.sfsHero = sfsHero;
    }
}
