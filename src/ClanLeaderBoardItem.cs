/*
 * Table cell for one leaderboard row. setTopClanInfo stores the clan and fills in its logo, rank,
 * name, points and member count. The cell's button reports the stored clan through onClick. The
 * table reuses cells, so the button is hooked once in Start and each click sends whichever clan
 * was set last.
 */
using Tacticsoft;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

[DisallowMultipleComponent]
public class ClanLeaderBoardItem : TableViewCell
{
    [SerializeField] private Image backgroundImage;
    [SerializeField] private ClanLogoBehaviour clanLogoBehaviour;
    [SerializeField] private Text clanMemberTitleText;
    [SerializeField] private Text clanRankValueText;
    [SerializeField] private Text clanNameValueText;
    [SerializeField] private Text clanMemberValueText;
    [SerializeField] private Text clanPointValueText;
    [SerializeField] private GameObject clanWarObject;
    [SerializeField] private GameObject campaignObject;
    [SerializeField] private Button itemButton;
    public const string CELL_IDENTIFER = "Clan_LeaderBoard_Item";
    [SerializeField] private Color evenColor;

    /// <summary>
    /// Row 0 counts as even, so rows alternate starting with evenColor. Odd rows default to
    /// translucent black.
    /// </summary>
    [SerializeField] private Color oddColor = new Color(0f, 0f, 0f, 0.125f);
    private OnClick _onClick;

    private SFSClan sfsClan;

    public OnClick onClick
    {
        get
        {
            if (_onClick == null)
            {
                // Created on first access, so listeners can be added before Start runs.
                _onClick = new OnClick();
            }
            return _onClick;
        }
    }

    public override string reuseIdentifier { get { return CELL_IDENTIFER; } }

    void Start()
    {
        itemButton.onClick.AddListener(doClick);
    }

    public void setTopClanInfo(SFSClan sfsClan, int row)
    {
        this.sfsClan = sfsClan;

        backgroundImage.color = row % 2 == 0 ? evenColor : oddColor;

        clanMemberTitleText.text = new MembersTextLanguage().getText();

        clanLogoBehaviour.setClanLogoId(sfsClan.logoId);
        // Rank is the row index plus one; for example, row 0 shows "1.".
        clanRankValueText.text = (row + 1) + ".";
        clanNameValueText.text = sfsClan.clanName;
        clanPointValueText.text = sfsClan.clanPoint.ToString();
        clanMemberValueText.text = sfsClan.members.Size() + "/" + sfsClan.quota;

        // The campaign marker shows only for a positive campaignId. The clan war marker is always
        // hidden here.
        campaignObject.SetActive(sfsClan.campaignId > 0);
        clanWarObject.SetActive(false);
    }

    private void doClick()
    {
        onClick.Invoke(sfsClan);
    }

    public class OnClick : UnityEvent<SFSClan>
    {

    }
}
