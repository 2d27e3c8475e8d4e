/*
 * Floating "Change" button tied to one land. While shown, it flips and reorders its child button
 * each frame according to where the land sits on screen. A click asks the server to change the
 * enemy on that land, unless a scout or battle is already running.
 */
using UnityEngine;
using UnityEngine.UI;
using Sfs2X.Entities.Data;

public class ChangeEnemyButton : FloatingButtonOnLand
{
    private LandV2 land;
    public Transform buttonRaid;
    public Text text;
    private Vector3 moveChange;

    protected override void updatePos()
    {
		moveChange = MainCamera.getIns ().myCam.WorldToScreenPoint (land.myTransform.position);
		// The threshold is two thirds of the screen height in integer maths, e.g. 1000/3 = 333,
		// times 2 = 666. Above that, the button is mirrored vertically and moved first in sibling
		// order, so it draws under its siblings.
		if (moveChange.y > Screen.height / 3 * 2) 
		{
			buttonRaid.localScale = vectFlip;
            buttonRaid.transform.SetAsFirstSibling();
		}
		else
		{
			buttonRaid.localScale = Vector3.one;
            buttonRaid.transform.SetAsLastSibling();
        }
    }

    public void setData(LandV2 land)
    {
		this.land = land;
		text.text = new ChangeLanguage ().getText ();
    }

	protected override void handleClick ()
	{
		change ();
	}

	private void change ()
	{
		if (land == null) {
			
		} else {
			if (!WorldMapSceneController.instance.checkLandIsScoutOrInBattle ()) {
				// The land is marked as sending before the request goes out, and the change button
				// is hidden once the request is sent.
				land.setState (LandState.SendingChangeEnemy);
				ChangeEnemyController.instance.sendChangeEnemyRequestToServer (land.id, land.type);
				WorldMapSceneController.instance.btnChangeEnemy.show (false);
			}
		}
	}
}
