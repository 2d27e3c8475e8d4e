/*
 * Switches the clan war dialog between its defence-pattern panel and its started-war panel as the
 * controller reports events. Awake registers the dialog, and because the camp-id add methods call
 * back at once, both panels are set from the current ids as soon as it is created. OnDestroy
 * removes all three registrations.
 */
using UnityEngine;
using UnityEngine.UI;
using Sfs2X.Entities.Data;

public class ClanWarDialog : MonoBehaviour, IStartClanWarHandler, IDefCampIdChangedHandler, IAtkCampIdChangedHandler
{
    public ClanWarDefPatternController defPatternController;
    public StartedClanWarController startedClanWarController;

    private void Awake()
    {
        ClanWarController.instance.addDefCampIdChangedHandler(this);
        ClanWarController.instance.addAtkCampIdChangedHandler(this);
        ClanWarController.instance.addStartClanWarHandler(this);
    }

    private void OnDestroy()
    {
        ClanWarController.instance.removeDefCampIdChangedHandler(this);
        ClanWarController.instance.removeAtkCampIdChangedHandler(this);
        ClanWarController.instance.removeStartClanWarHandler(this);
    }

    void IDefCampIdChangedHandler.OnDefCampIdChanged()
    {
        // Only a positive own id acts; otherwise the panels stay as they are.
        if (ClanWarController.instance.clanwar_id > 0)
        {
            defPatternController.gameObject.SetActive(false);
            startedClanWarController.gameObject.SetActive(true);
        }
    }

    void IStartClanWarHandler.OnStartClanWar()
    {
        defPatternController.gameObject.SetActive(true);
        startedClanWarController.gameObject.SetActive(false);
    }

    public void OnAtkCampIdChanged()
    {
        // Both panels are hidden only when neither id is positive.
        if (ClanWarController.instance.clanwar_id <= 0 && ClanWarController.instance.oponent_clanwar_id <= 0)
        {
            defPatternController.gameObject.SetActive(false);
            startedClanWarController.gameObject.SetActive(false);
        }
    }
}
