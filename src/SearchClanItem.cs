/*
 * Fills one row of a clan search table with a clan's name, description, members, points and
 * three-part logo, and wires its join button. setData reads a server object and routes the button
 * to spawnPopUp. setSFSClan reads an SFSClan and only raises onClick. showClanInfo uses the tag
 * and object stored by setData.
 */
using UnityEngine;
using UnityEngine.UI;
using Sfs2X.Entities.Data;

public class SearchClanItem : Tacticsoft.TableViewCell {

	[Header("Join Button")]
	public Button button_join;
	public Text join_text;
	[Header("Logo")]
	public Image bg;
	public Image border;
	public Image icon;

	[Header("Text")]
	public Text name_text;
	public Text type_text;
	public Text member_text;
	public Text point_text;

	private string _clanTag;
	private ISFSObject _clanData;
	public void setData(ISFSObject clanData){
        join_text.text = new JoinLanguage ().getText ();
		//get member
		ISFSArray listMember = clanData.GetSFSArray("members");
		int currentMember = listMember.Count;

		int maxMember = clanData.GetInt("quota");
		member_text.text = string.Format("{0}/{1}", currentMember, maxMember);
		//if max member or already in clan
		if (currentMember >= maxMember || !string.IsNullOrEmpty(UserController.getUserClanTag(SmartFoxConnection.getMe())))
		{
			button_join.gameObject.SetActive(false);
		}

		name_text.text = clanData.GetUtfString ("ns");

		//type
		int clanType = clanData.GetInt("ti");
		string typeText = ClanManager.getTypeClan(clanType);
		var clanTag = clanData.GetUtfString("ts");

		type_text.text = clanData.GetUtfString("ds");

		int type = clanData.GetInt("ti");
		// Type 0 confirms with request -1, and type 1 passes the eti value captured when the row
		// is filled. Type 2 hides the button, and any other value adds no listener.
		switch (type)
		{
			case 0:
				{
					button_join.onClick.AddListener(() =>
						{
							this.spawnPopUp(clanTag, -1);
						});
				}
				break;
			case 1:
				int request = clanData.GetInt("eti");
				button_join.onClick.AddListener(() =>
						{
							this.spawnPopUp(clanTag, request);
						});
				break;
			case 2:
				button_join.gameObject.SetActive(false);
				break;
		}

		//build clan logo
		int logo = clanData.GetInt("li");
		bg.sprite = ClanManager.getLogoBackground(ClanManager.getBackgroundID(logo));
		border.sprite = ClanManager.getLogoForeground(ClanManager.getForegroundID(logo));
		icon.sprite = ClanManager.getLogoMiddle(ClanManager.getMiddleID(logo));
		//points
		point_text.text = "  "+clanData.GetInt("pi");

        _clanTag = clanData.GetUtfString("ts");
        _clanData = clanData;
	}

    private void spawnPopUp(string clanTag, int request)
    {
        int hqRequire = BattleConstant.getInt("Clan Require HQ");
        // Below the HQ level set by the Clan Require HQ constant, a requirement dialog is shown
        // instead of the join confirmation.
        if (BuildingManager.instance.hqLevel < hqRequire)
        {
            new ClanRequireHQAdapter(hqRequire).show();
        }
        else
        {
            ConFirmJoinClanDialogAdapter aa = new ConFirmJoinClanDialogAdapter(clanTag, request);
            TwoButtonDialog.static_Show(aa, OverlayCanvasController.getIns().transform);
        }
    }

    public readonly OnClick onClick = new OnClick();

    public class OnClick : UnityEngine.Events.UnityEvent<SFSClan> { }

    /// <summary>
    /// Row of the newer search view: the button reports the clan through onClick.
    /// </summary>
    public void setSFSClan(SFSClan sfsClan, int row)
    {
        join_text.text = new JoinLanguage().getText();
        name_text.text = sfsClan.clanName;
        type_text.text = sfsClan.description;
        member_text.text = string.Format("{0}/{1}", sfsClan.memberList.Length, sfsClan.quota);
        point_text.text = "  " + sfsClan.clanPoint;
        bg.sprite = ClanManager.getLogoBackground(sfsClan.logoBackground);
        border.sprite = ClanManager.getLogoForeground(sfsClan.logoForground);
        icon.sprite = ClanManager.getLogoMiddle(sfsClan.logoIcon);
        // Clearing first makes a reused cell raise onClick only for the clan it now shows.
        button_join.onClick.RemoveAllListeners();
        button_join.onClick.AddListener(() => onClick.Invoke(sfsClan));
    }

    public void showClanInfo()
    {
        // Needs a prior setData, since _clanData and _clanTag are set only there; the seed object
        // carries points as score and the tag under m.
        ISFSObject hi = SFSObject.NewInstance();
        hi.PutInt("score", _clanData.GetInt("pi"));
        hi.PutUtfString("m", _clanTag);
        ClanData c = new ClanData(hi);
        c.setData(_clanData);
        ShowClanInfoPanel.instance.showClanInfoByData(c, ClanComebackTab.SearchClan);
    }


    
}
