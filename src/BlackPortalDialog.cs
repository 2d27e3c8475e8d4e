/*
 * Fills a portal dialog for one land tile and turns a scout button press into a delayed scout
 * request. setData stores the land and sets the four labels. It must run before Scout is pressed,
 * because doScout reads land.id. Scouting hides the dialog and plays a cloud cover, and a second
 * later doScout sends the request and closes the dialog.
 */
using UnityEngine;
using UnityEngine.UI;

public class BlackPortalDialog : BaseDialog
{

    public GameObject go_RewardContent;
    public GameObject prefab_RewardItem;
    public LandV2 land;

    [Header("Language")]
    public Text text_Title;
    public Text text_Note, text_ChangeToGet, text_Scout;

    public void setData(LandV2 land)
    {
        this.land = land;
        text_Title.text = new TitleBlackPortalLanguage().getText();
        text_Note.text = new NoteBlackPortalLanguage().getText();
        text_ChangeToGet.text = new ChangeToGetLanguage().getText();
        text_Scout.text = new ScoutLanguage().getText();
    }

    public void clickOn(GameObject go) {
        if ("CloseButton".Equals(go.name))
        {
            SoundEffectController.spawn0(SoundType.Button2);
            closeDialog(gameObject);
        }
        else if ("ScoutButton".Equals(go.name))
        {
            SoundEffectController.spawn0(SoundType.Button);
            if (!WorldMapSceneController.instance.checkLandIsScoutOrInBattle())
            {
                gameObject.SetActive(false);
                if (UnitManager.instance.isHaveUnitToRaid())
                {
                    CloudCoverController.show0(CloudCoverController.Anims.cover, null);
                    // Invoke looks doScout up by name, so renaming it silently drops the scout;
                    // the one-second delay lets the cloud cover play first.
                    Invoke("doScout", 1);
                }
                else
                {
                    new NotEnoughTroopNotificationAdapter().show();
                }
            }
        }
    }

    public void doScout()
    {
        GlobalService.battleScout(land.id, 4);
        closeDialog(gameObject);
    }
}
