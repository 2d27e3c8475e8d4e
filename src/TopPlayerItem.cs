/*
 * A table cell with two write-only properties that copy a user's fields and a rank number into its
 * serialized Text labels. The cell keeps no data of its own, so each assignment just overwrites
 * what the row shows.
 */
using Tacticsoft;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One row of the player leaderboards: rank, nickname, level, clan and VP.
/// </summary>
[DisallowMultipleComponent]
public class TopPlayerItem : TableViewCell
{
    [SerializeField] private Text rankText;
    [SerializeField] private Text nicknameText;
    [SerializeField] private Text levelText;
    [SerializeField] private Text clanTagText;
    [SerializeField] private Text vpText;

    /// <summary>
    /// This setter leaves the rank label alone, so a caller filling a row must also set rankIndex.
    /// </summary>
    public SFSUser sfsUser
    {
        set
        {
            nicknameText.text = value.nickname;
            levelText.text = value.level.ToString();
            clanTagText.text = value.clanTag;
            vpText.text = value.vp.ToString();
        }
    }

    public int rankIndex
    {
        set { rankText.text = value.ToString(); }
    }
}
