/*
 * Shows a button that sends an empty "war_test_matchmaking" request to the SmartFox server,
 * visible only while clan war matchmaking is still open and no opponent clan is set; visibility
 * refreshes whenever the attack camp id changes.
 */
using Sfs2X.Entities.Data;
using UnityEngine;

public class ClanWarTestMatchMakingButton : MonoBehaviour, IAtkCampIdChangedHandler
{
    void Awake()
    {
        // Starts hidden; only OnAtkCampIdChanged, through updateUI, can show it again.
        gameObject.SetActive(false);
    }

    void OnDestroy()
    {

    }

    private void updateUI()
    {
        ClanWarTimeCalculator timeCalc = new ClanWarTimeCalculator(ClanWarController.instance.defEndTime);
        bool isEndMatchMaking = timeCalc.isEndMatchMaking();
        // An opponent id above zero counts as already matched, so the button hides.
        if(isEndMatchMaking || ClanWarController.instance.oponent_clanwar_id>0)
        {
            gameObject.SetActive(false);
        }
        else
        {
            gameObject.SetActive(true);
        }
    }

    public void onClick()
    {
        SoundEffectController.play(SoundType.Button);
        SFSObject data = SFSObject.NewInstance();
        SmartFoxConnection.send("war_test_matchmaking", data, null);
    }

    #region IAtkCampIdChangedHandler implementation

    public void OnAtkCampIdChanged()
    {
        updateUI();
    }

    #endregion
}
