/*
 * Holds one leaderboard entry (player tag, nickname and points), built either from a server SFS
 * object or from a user and a point value.
 */
using UnityEngine;
using Sfs2X.Entities.Data;
using Sfs2X.Entities;

public class TopSingleArena
{

	private Sfs2X.Entities.Data.ISFSObject playerData;

	private string _playerTag;
	private string _nickname;
	private int _point;

	public TopSingleArena (ISFSObject playerData)
	{
		this.playerData = playerData;
		// Keys are read once here, so later changes to playerData do not reach these fields.
		_playerTag = this.playerData.GetUtfString ("sa_playertag");
		_nickname = this.playerData.GetUtfString ("sa_nickname");
		_point = this.playerData.GetInt ("sa_point");
	}

	public TopSingleArena (User user, int point)
	{
		playerData = SFSObject.NewInstance ();
		_playerTag = user.Name;
		_nickname = UserController.getUserNickname (user);
		_point = point;
	}

	public string playerTag {
		get {
			return _playerTag;
		}
	}

	public string nickname {
		get {
			return _nickname;
		}
	}

	public int point {
		get {
			return _point;
		}
	}
}
