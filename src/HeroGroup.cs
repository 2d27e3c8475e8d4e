/*
 * Lists the heroes available to one building and lets the user inspect one or choose one.
 * setBuildingId merges the master hero list with the user's own heroes for that building and
 * instantiates one item per hero. An item click with action 0 swaps this list for the hero info
 * dialog. Any other action sends a hero change request and destroys the altar dialog.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

[DisallowMultipleComponent]
public class HeroGroup : MonoBehaviour
{
    [SerializeField]
    private Text titleText;
    [SerializeField]
    private Transform content;
    [SerializeField]
    private HeroInfoDialog heroInfoDialog;
    [SerializeField]
    private GameObject heroAltarDialog;

    private int buildingId;

    void OnEnable()
    {
        titleText.text = new TitleChooseHeroLanguage().getText();
    }

    public void setBuildingId(int buildingId)
    {
        this.buildingId = buildingId;

        Dictionary<int, SFSHero> heroMaster = SFSHero.Utils.allHeroes;
        Dictionary<int, SFSHero> heroes = SFSHero.Utils.filterByBuildingId(buildingId, heroMaster);
        Dictionary<int, SFSHero> userHeroes = SFSHero.Utils.filterByBuildingId(buildingId, SmartFoxConnection.getIns().userHeroes);

        foreach (KeyValuePair<int, SFSHero> valuePair in userHeroes)
        {
            // Indexer assignment adds a new entry or overwrites an existing one. An owned hero
            // therefore replaces the master entry with the same key, with no duplicate-key error:
            // if key 303 is in both lists, the user's instance is shown.
            heroes[valuePair.Key] = valuePair.Value;
        }

        // Loaded synchronously, and each call adds a new set of items to content on top of any
        // items already there.
        GameObject itemPrefab = Resources.Load<GameObject>("Prefabs/Dialogs/HeroAltarDialog/ChooseHeroItem/ChooseHeroItem");

        foreach (KeyValuePair<int, SFSHero> valuePair in heroes)
        {
            GameObject gameObject = GameObject.Instantiate(itemPrefab);
            gameObject.transform.SetParent(content, false);
            UIChooseHeroDialogItemBinder itemBinder = gameObject.GetComponent<UIChooseHeroDialogItemBinder>();
            itemBinder.showSFSHero(valuePair.Value);
            itemBinder.onItemClick.AddListener(onClickedOnItem);
        }
    }

    private void onClickedOnItem(SFSHero sfsHero, int action)
    {
        // Action 0 comes from an item's info button and 1 from its choose button, as raised by
        // UIChooseHeroDialogItemBinder.
        if (action == 0)
        {
            heroInfoDialog.showSFSHero(sfsHero);
            heroInfoDialog.gameObject.SetActive(true);
            gameObject.SetActive(false);

            titleText.text = HeroNameResolver.resolve(sfsHero.heroId).getText();
        }
        else
        {
            HeroMessage.Change.InputMessage inputMessage = HeroMessage.Change.InputMessage.builder()
                .withHeroId(sfsHero.heroId)
                .build();
            bool sendResult = SmartFoxConnection.getIns().sendRealMessage("heroChange", inputMessage, true);
            if (!sendResult)
            {
                new NetworkMessageQueueBusyNotificationAdapter().show();
            }
            // The altar dialog is destroyed whether or not the send succeeded; on failure, the
            // busy notice is shown first.
            GameObject.Destroy(heroAltarDialog);
        }
    }
}
