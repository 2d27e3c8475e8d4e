/*
 * Scout button over an enemy land, or a go-home button over the land named "Home". It follows the
 * land on screen like the other floating buttons. A click, with no scout or battle running and
 * units available, hides the button, covers the screen with clouds and calls raid one second
 * later. raid then loads the home scene, starts a battle directly for type-3 lands, or asks the
 * server to scout.
 */
using UnityEngine;
using UnityEngine.UI;
using Sfs2X.Entities.Data;

public class RaidButton : FloatingButtonOnLand
{
    private LandV2 land;
    public Transform buttonRaid;
    public Text text;
    private Vector3 moveRaid;

    protected override void updatePos()
    {
		moveRaid =  MainCamera.getIns().myCam.WorldToScreenPoint (land.myTransform.position);
		if (moveRaid.y > Screen.height / 3 * 2) 
		{
			buttonRaid.localScale = vectFlip;
			// Content scale is 2.5 divided by the orthographic size, mirrored in the top third.
			content.localScale = vectFlip / MainCamera.getIns().myCam.orthographicSize * 2.5f;
		}
		else
		{
			content.localScale = Vector3.one / MainCamera.getIns().myCam.orthographicSize * 2.5f;
			buttonRaid.localScale = Vector3.one;
		}
		content.position = new Vector3(moveRaid.x, moveRaid.y, myTransform.position.z);
    }

    public void setData(LandV2 land)
    {
        this.land = land;

        if (land.name.Equals("Home"))
        {
            text.text = new GoHomeLanguage().getText();
        }
        else
        {
            text.text = new RaidLanguage().getText();
        }
    }

	protected override void handleClick()
	{
		if (!WorldMapSceneController.instance.checkLandIsScoutOrInBattle ()) {
			show (false);
			if (UnitManager.instance.isHaveUnitToRaid()) {
				CloudCoverController.show0 (CloudCoverController.Anims.cover);
				// Invoke finds raid by its name string, so renaming raid breaks this delayed call.
				// The call runs one second after the cloud cover starts.
				Invoke ("raid", 1f);
			} else {
				new NotEnoughTroopNotificationAdapter ().show ();
			}
		}
	}

	private void raid()
	{
        if (land.name.Equals("Home"))
        {
            ScreenManager.ShowHomeScene();
        }
        else
        {
			if (land == null) {
				
			} else {
				land.setState (LandState.SendingScout);
				// Type 3 skips the server scout and builds the battle data locally from the land's
				// reward and data.
				if (land.type == 3) {
					scoutBlackFortress ();
				} else {
					scoutNormal ();
				}
				return;
			}	
        }
	}

	private void scoutBlackFortress()
	{
		// The state goes straight to InBattle, replacing the SendingScout state that raid set.
		land.setState (LandState.InBattle);
		ISFSObject battleData = RuntimeCenterData.createBattleDataForBlackFortress (land.id, land.reward, land.landData);
		WorldMapSceneController.instance.moveToBattle (battleData);
	}

	private void scoutNormal()
	{
		GlobalService.battleScout (land.id, land.type);
	}
}
