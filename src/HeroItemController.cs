/*
 * Shows a hero's four equipment slots and re-raises any slot's click as this component's own
 * event, carrying the collapsed item id. The slot array needs at least four entries. The hero's
 * collapseItemIdMap is read with keys 1 to 4, so slot i shows key i + 1.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

[DisallowMultipleComponent]
public class HeroItemController : MonoBehaviour
{
    [SerializeField]
    private Text titleText;

    [SerializeField]
    private UIHeroItemBinder[] itemBehaviours;

    public readonly UIHeroItemBinder.OnHeroItemClick onHeroItemClick = new UIHeroItemBinder.OnHeroItemClick();

    // Use this for initialization
    void Start()
    {
        titleText.text = new HeroEquipmentsLanguage().getText();

        for (int i = 0; i < 4; i++)
        {
            itemBehaviours[i].onHeroItemClick.AddListener(delegate (int collapseItemId)
            {
                onHeroItemClick.Invoke(collapseItemId);
            });
        }
    }

    public void showSFSHero(SFSHero sfsHero)
    {
        for (int i = 0; i < 4; i++)
        {
            itemBehaviours[i].showCollapseItemId(sfsHero.collapseItemIdMap[i + 1]);
        }
    }
}
