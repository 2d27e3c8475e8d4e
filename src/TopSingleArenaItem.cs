/*
 * Fills one leaderboard row with a 1-based rank, nickname and points; row 0 shows rank 1 with no
 * background, giving striped rows.
 */
using UnityEngine;
using Tacticsoft;
using UnityEngine.UI;

public class TopSingleArenaItem : TableViewCell
{

	public Text ranking;
	public Text nickname;
	public Text point;
	public Image BG;

	public void setUserInfo (TopSingleArena topPlayer, int row)
	{
		if (row % 2 == 0) {
			BG.enabled = false;
		} else {
			BG.enabled = true;
		}
		ranking.text = (row + 1).ToString ();
		nickname.text = topPlayer.nickname;
		point.text = topPlayer.point.ToString ();
	}
}
