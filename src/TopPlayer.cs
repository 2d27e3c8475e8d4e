/*
 * Holds one leaderboard entry from SmartFoxServer data, and TopPlayerSort orders entries by vp,
 * highest first. A rank entry starts with rank, tag and score, and isGetData stays false until
 * setData fills in nickname, xp, clan tag and online state.
 */
using System;
using Sfs2X.Entities;
using System.Collections.Generic;
using Sfs2X.Entities.Data;

public class TopPlayer
{
	const string KEY_PLAYER_TAG_STRING = "u";

	ISFSObject playerData;
	string _playerTag;
	string _nickname;
	int _vp;
	int _xp;
	int _rank;

	public TopPlayer(ISFSObject dataRank)
	{
		// The rank arrives as a long and is narrowed to int.
		_rank = (int)dataRank.GetLong("rank");
		_playerTag = dataRank.GetUtfString("m");
		_vp = dataRank.GetInt("score");
		isGetData = false;
		isWaiting = false;
	}

	/// <summary>
	/// Placeholder entry: it has no tag or score, and both flags are true; rank defaults to 999.
	/// </summary>
	public TopPlayer(int rankWaiting = 999)
	{
		_rank = rankWaiting;
		isGetData = true;
		isWaiting = true;
	}

	/// <summary>
	/// Built from a live User through UserController. Neither flag is set here, so both stay false.
	/// </summary>
	public TopPlayer(User user)
	{
		playerData = SFSObject.NewInstance();
		_playerTag = user.Name;
		_nickname = UserController.getUserNickname(user);
		_vp = UserController.getUserVP(user);
		_xp = UserController.getUserXP(user);
	}

	public string playerTag { get { return _playerTag; } }
	public string nickname { get { return _nickname; } }
	public int vp { get { return _vp; } }
	public int xp { get { return _xp; } }

	string _clanName = String.Empty;
	public string clanName { get { return _clanName; } }

	string _clanTag = String.Empty;
	public string clanTag { get { return _clanTag; } }

	public int rank { get { return _rank; } }

	bool _isOnline;
	public bool isOnline { get { return _isOnline; } }

	public bool isGetData { get; private set; }
	public bool isWaiting { get; private set; }

	public void setData(ISFSObject playerData) {
		this.playerData = playerData;

		_nickname = this.playerData.GetUtfString("n");
		_xp = this.playerData.GetInt("xp");

		_clanTag = this.playerData.GetUtfString("ts");

		_isOnline = this.playerData.GetBool("is_online");

		// Marks the entry complete only after every field above has been read from playerData.
		isGetData = true;
	}
}

public class TopPlayerSort : IComparer<TopPlayer>
{
	/// <summary>
	/// Sorts by vp, highest first. For example, x.vp 10 and y.vp 20 returns 1, so x comes after y.
	/// Ties return 0, and List.Sort is not stable, so entries with equal vp may come out in any
	/// order.
	/// </summary>
	public int Compare (TopPlayer x, TopPlayer y)
	{
		if (x.vp < y.vp) {
			return 1;
		} else if (x.vp == y.vp) {
			return 0;
		} else {
			return -1;
		}
	}
}
