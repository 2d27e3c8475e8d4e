/*
 * Displays a hero's four equipment slots and forwards each slot's click, with its collapsed item
 * id, through onHeroItemClick. Listeners are attached in Start, and showSFSHero fills slot i from
 * collapseItemIdMap key i + 1, so keys 1 to 4 must exist.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

[DisallowMultipleComponent]
public class HeroItemGroup : MonoBehaviour
{
    [SerializeField]
    private UIHeroItemBinder[] heroItems;

    public readonly UIHeroItemBinder.OnHeroItemClick onHeroItemClick = new UIHeroItemBinder.OnHeroItemClick();

    // Use this for initialization
    void Start()
    {
        for (int i = 0; i < 4; i++)
        {
            heroItems[i].onHeroItemClick.AddListener(delegate (int collapseItemId)
            {
                onHeroItemClick.Invoke(collapseItemId);
            });
        }
    }

    public void showSFSHero(SFSHero sfsHero)
    {
        for (int i = 0; i < 4; i++)
        {
            heroItems[i].showCollapseItemId(sfsHero.collapseItemIdMap[i + 1]);
        }
    }
}
