/*
 * Represents one forge list row. Setting a hero stores it and hands it to a UIHeroBinder, and the
 * row's button clicks and the binder's item clicks are re-raised as events that carry the stored
 * hero. The listeners are attached in Start, so clicks reach subscribers only after the row has
 * started.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

[DisallowMultipleComponent]
public class ForgeDialogItem : MonoBehaviour
{
    [SerializeField]
    private UIHeroBinder uiHeroBinder;
    [SerializeField]
    private Button itemButton;

    private SFSHero _sfsHero;

    public readonly OnHeroClick onHeroClick = new OnHeroClick();
    public readonly OnHeroItemClick onHeroItemClick = new OnHeroItemClick();

    // Use this for initialization
    void Start()
    {
        // Reads _sfsHero at click time, so the event reports whichever hero was set most recently,
        // even one set after Start.
        uiHeroBinder.onHeroItemClick.AddListener(delegate (int collapseHeroItem)
        {
            onHeroItemClick.Invoke(_sfsHero, collapseHeroItem);
        });

        itemButton.onClick.AddListener(delegate
        {
            onHeroClick.Invoke(_sfsHero);
        });
    }

    public SFSHero sfsHero
    {
        set
        {
            _sfsHero = value;
            uiHeroBinder.sfsHero = value;
        }
    }

    public class OnHeroClick : UnityEvent<SFSHero> { }
    public class OnHeroItemClick : UnityEvent<SFSHero, int> { }
}
