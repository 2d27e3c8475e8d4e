/*
 * Button on the player's own land. showButton toggles its child button with no repositioning, and
 * a click sends a "to_my_land" request carrying the land id.
 */
using UnityEngine;
using UnityEngine.UI;
using Sfs2X.Entities.Data;

public class MyLandButton : FloatingButtonOnLand
{
	private LandV2 land;
	public Transform buttonRaid;
	public Text text;
	private Vector3 moveChange;


	protected override void updatePos()
	{
		
	}

	public void setData(LandV2 land)
	{
		this.land = land;
	}

	public void showButton(bool enable)
	{
		// Unlike show, this has no scale animation and leaves content untouched.
		isShow = enable;
		buttonRaid.gameObject.SetActive (isShow);
	}

	protected override void handleClick ()
	{
		ISFSObject obj = Sfs2X.Entities.Data.SFSObject.NewInstance();
		obj.PutInt (GameDefine.Land.L_ID_INT, land.id);
		SmartFoxConnection.send ("to_my_land", obj);
	}
}
