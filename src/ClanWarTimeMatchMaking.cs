/*
 * Shows a countdown to the close of matchmaking, refreshed every second. It hides itself once
 * matchmaking is over or an opponent id is set. While enabled it listens for attack-camp id
 * changes, which trigger an immediate refresh.
 */
using UnityEngine;
using UnityEngine.UI;

public class ClanWarTimeMatchMaking : MonoBehaviour, IAtkCampIdChangedHandler
{
    public Text textTime;
    string remainTime = string.Empty;
    void OnEnable()
    {
        ClanWarController.instance.addAtkCampIdChangedHandler(this);
        updateUI();
    }
    void OnDisable()
    {
        ClanWarController.instance.removeAtkCampIdChangedHandler(this);
    }

    void updateUI()
    {
        // Cancelling first means calls from OnAtkCampIdChanged replace the pending refresh instead
        // of adding a second timer.
        CancelInvoke("updateUI");
        var calculator = new ClanWarTimeCalculator(ClanWarController.instance.defEndTime);
        var endMatchMaking = calculator.isEndMatchMaking();
        if (endMatchMaking == true || ClanWarController.instance.oponent_clanwar_id > 0)
        {
            // Deactivating runs OnDisable, which removes the handler, and no new Invoke is
            // scheduled, so updates stop.
            gameObject.SetActive(false);
        }
        else
        {
            gameObject.SetActive(true);
            // The remaining milliseconds are divided by 1000, so 90,500 ms is formatted as 90
            // seconds.
            remainTime = GameUtils.formatDateTime(calculator.remainTimeEndMatchMaking() / 1000);
            textTime.text = new WaitingMatchMakingLanguage(remainTime).getText();
            Invoke("updateUI", 1f);
        }
    }

    public void OnAtkCampIdChanged()
    {
        updateUI();
    }
}
