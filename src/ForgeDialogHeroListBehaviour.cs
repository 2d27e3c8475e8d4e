/*
 * Fills a container with one list entry per hero the user owns. The entry prefab is loaded
 * asynchronously in Start, and the entries are instantiated once Update sees the load finish. Each
 * entry's hero and item clicks go to handlers that hide this list, activate either the hero info
 * dialog or the item upgrade dialog, and retitle the shared title text. The title is reset to the
 * forge title whenever this object is enabled again.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

[DisallowMultipleComponent]
public class ForgeDialogHeroListBehaviour : MonoBehaviour
{
    [SerializeField]
    private Text titleText;
    [SerializeField]
    private Transform containerTransform;
    [SerializeField]
    private HeroInfoDialog heroInfoDialog;
    [SerializeField]
    private HeroItemUpgradeBinder heroItemUpgradeDialog;

    /// <summary>
    /// Non-null only while the prefab load is pending; it is cleared after use so that the list is
    /// built just once.
    /// </summary>
    private ResourceRequest resourceRequest;

    // Use this for initialization
    void Start()
    {
        string path = "Prefabs/Dialogs/ForgeDialog/ForgeDialogItem";
        resourceRequest = Resources.LoadAsync(path);
    }

    void OnEnable()
    {
        titleText.text = new TitleForgeLanguage().getText();
    }

    // Update is called once per frame
    void Update()
    {
        if (resourceRequest != null && resourceRequest.isDone)
        {
            onLoadItemCompleted(resourceRequest.asset as GameObject);
            resourceRequest = null;
        }
    }

    private void onLoadItemCompleted(GameObject prefab)
    {
        // Creates one entry per element of userHeroes as it stands when the load completes,
        // because this loop runs only once.
        foreach (KeyValuePair<int, SFSHero> valuePair in SmartFoxConnection.getIns().userHeroes)
        {
            GameObject gameObject;

            gameObject = GameObject.Instantiate(prefab);
            gameObject.transform.SetParent(containerTransform, false);
            ForgeDialogItem forgeDialogItem = gameObject.GetComponent<ForgeDialogItem>();
            forgeDialogItem.sfsHero = valuePair.Value;
            forgeDialogItem.onHeroClick.AddListener(showHeroStats);
            forgeDialogItem.onHeroItemClick.AddListener(showHeroItemUpgrade);
        }
    }

    private void showHeroStats(SFSHero sfsHero)
    {
        // This list is hidden first, and its OnEnable restores the forge title when it is shown
        // again.
        gameObject.SetActive(false);

        heroInfoDialog.gameObject.SetActive(true);
        heroInfoDialog.showSFSHero(sfsHero);

        titleText.text = HeroNameResolver.resolve(sfsHero.heroId).getText();
    }

    private void showHeroItemUpgrade(SFSHero sfsHero, int collapseItemId)
    {
        gameObject.SetActive(false);

        heroItemUpgradeDialog.gameObject.SetActive(true);
        heroItemUpgradeDialog.setSFSHero(sfsHero, collapseItemId);

        titleText.text = new TitleHeroUpgradeLanguage().getText();
    }
}
