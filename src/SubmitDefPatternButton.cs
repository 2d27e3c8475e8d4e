/*
 * Submit button for the selected defence pattern. It reads the pattern id and scroll cost from
 * ClanWarDefPatternController. If the clan has too few scrolls it opens a diamond dialog for the
 * shortfall; otherwise it submits the prepared troops and hides itself. The handler is registered
 * in Awake and removed only in OnDestroy, so the button still gets def-camp id changes while
 * hidden and shows itself only if the pattern is not yet submitted.
 */
using UnityEngine;

public class SubmitDefPatternButton : MonoBehaviour, IDefCampIdChangedHandler
{
    static SubmitDefPatternButton _instance;
    public static SubmitDefPatternButton instance
    {
        get
        {
            return _instance;
        }
    }
    public void onClick()
    {
        if (CampaignScoutLandPopup.instance != null)
        {
            CampaignScoutLandPopup.instance.detachMap();
        }
        int scrollLeft = ClanManager.instance.getClanScroll();
        int scrollCost = ClanWarDefPatternController.instance.scrollCost;
        int patternId = ClanWarDefPatternController.instance.selectedPatternId;
        // The dialog gets only the shortfall. A cost of 10 with 4 scrolls left asks for 6.
        if (scrollCost > scrollLeft)
        {
            var adapter = new SubmitDefPatternSpendDiamondDialogAdapter(
                               scrollCost - scrollLeft, patternId, scrollCost);

            SpendDiamondDialog.static_Show(adapter, OverlayCanvasController.getIns().transform);
        }
        else
        {
            ClanWarService.submitDefPattern(patternId,
                ClanWarController.instance.getAllTroopsSubmitPattern(), scrollCost);
            // Hidden right after submitting; OnDefCampIdChanged sets visibility again from the
            // submitted flag.
            gameObject.SetActive(false);
        }
    }
    private void Awake()
    {
        _instance = this;
        ClanWarController.instance.addDefCampIdChangedHandler(this);
    }
    private void OnDestroy()
    {
        _instance = null;
        ClanWarController.instance.removeDefCampIdChangedHandler(this);
    }
    public void OnDefCampIdChanged()
    {
        gameObject.SetActive(!ClanWarController.instance.isSubmitedDefPatternClanWar);
    }
}
