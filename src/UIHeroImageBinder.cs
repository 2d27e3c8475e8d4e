/*
 * Setting sfsHero removes any hero already shown and asks HeroResourceLoader to load the new one.
 * On completion, the listener creates the UI hero as a child at the local origin, using the
 * configured scale.
 */
using UnityEngine;

/// <summary>
/// Hien thi image cua hero
/// </summary>
[DisallowMultipleComponent]
public class UIHeroImageBinder : MonoBehaviour
{
    private GameObject hero;

    [SerializeField]
    private Vector3 scale = Vector3.one;

    public SFSHero sfsHero
    {
        set
        {
            cleanExistedHero();
            HeroResourceLoader.instance.addLoader(value, true).onLoadComplete.AddListener(delegate(HeroResourceLoader.Loader loader)
            {
                // Cleared again here because a later set may already have loaded and shown another
                // hero; without this, two heroes could remain.
                cleanExistedHero();
                hero = loader.createUIHero();
                hero.transform.SetParent(transform, false);
                hero.transform.localPosition = Vector3.zero;
                hero.transform.localScale = scale;
            });
        }
    }

    public void cleanExistedHero()
    {
        if (hero != null)
        {
            Destroy(hero);
        }
    }
}
