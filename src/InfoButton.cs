/*
 * Info balloon for a free village land. While shown, it follows the land on screen, flipping
 * vertically in the top third and scaling with zoom. setData fills the title, the note and the
 * hourly food production.
 */
using UnityEngine;
using UnityEngine.UI;

public class InfoButton : FloatingButtonOnLand
{
    private LandV2 land;
    public Transform panelInfo;
    [Header("Text")]
    public Text title;
    public Text production;
    public Text note;
    private Vector3 moveInfoBalloon;

    protected override void updatePos()
    {
		moveInfoBalloon =  MainCamera.getIns().myCam.WorldToScreenPoint (land.myTransform.position);
		if (moveInfoBalloon.y > Screen.height / 3 * 2)
		{
			panelInfo.localScale = vectFlip;
			// Content scale is 2.5 divided by the orthographic size, mirrored when flipped, e.g.
			// size 5 gives (0.5, -0.5, 0.5).
			content.localScale = vectFlip / MainCamera.getIns().myCam.orthographicSize * 2.5f;
		}
		else
		{
			panelInfo.localScale = Vector3.one;
			content.localScale = Vector3.one / MainCamera.getIns().myCam.orthographicSize * 2.5f;
		}
			
		content.position = new Vector3(moveInfoBalloon.x, moveInfoBalloon.y, myTransform.position.z);
    }

    public void setData(LandV2 land)
    {
        title.text = new TitleInfoButtonLanguage().getText();
        note.text = new NoteInfoButtonLanguage().getText();
		this.land = land;
		// Production is read from the VILLAGE table under the player's total land count as a
		// string, e.g. 3 lands reads key "3". Its production int is then placed before the
		// food-per-hour suffix.
		int totalLand = LandManager.getMyLandTotal ();
		Sfs2X.Entities.Data.ISFSObject fesData = RuntimeCenterData.VILLAGE.GetSFSObject (totalLand.ToString ());
		int gold = fesData.GetInt ("production");
		production.text = gold + new FoodPerHourLanguage().getText();
    }
}
