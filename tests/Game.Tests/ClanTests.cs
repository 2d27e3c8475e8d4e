/*
 * Exercises the clan screens, clan campaigns, clan wars and reward chests against the fake
 * GameServer. Each test opens a view from its prefab, runs frames through PlayerRun, feeds replies
 * as "<" lines and checks the messages recorded in GameServer.Received. Home starts the home scene
 * and sets the player's ts and mrole user variables, and ClanRoom runs a "room C1" line with the
 * given JSON. Shown returns only what one show appends to the output, so a check sees the current
 * screen rather than earlier text. Confirm presses OK on the open TwoButtonDialog, and MyClan
 * opens the MyClan prefab; both run their frames on a writer whose text is discarded.
 */
using System.Linq;
using Sfs2X;
using Sfs2X.Entities.Data;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ClanTests
{
    /// <summary>
    /// Clan C1 with quota 10 and two members, P1 and B, so views show 2/10.
    /// </summary>
    const string CLAN = "{\"ts\":\"C1\",\"ns\":\"Lions\",\"ds\":\"Roar\",\"quota\":10,\"li\":10101,\"members\":{\"P1\":100,\"B\":250}}";

    /// <summary>
    /// Defaults to no clan tag and role 0. The 0.1 s wait lets the variables reach the scene.
    /// </summary>
    static System.IO.StringWriter Home(string clanTag = "", int role = 0)
    {
        var output = PlayerRun.Home();
        var vars = SFSObject.NewInstance();
        vars.PutUtfString("ts", clanTag);
        vars.PutInt("mrole", role);
        GameServer.SetUserVariables(vars);
        PlayerRun.Run(output, "wait 0.1");
        return output;
    }

    static GameObject ClanDialog()
    {
        var dialog = Object.Instantiate(Resources.Load<GameObject>("Prefabs/Dialogs/ClanDialog/ClanDialog"));
        dialog.GetComponent<ClanDialog>();
        return dialog;
    }

    static string Shown(System.IO.StringWriter output)
    {
        // The output length before show marks where the new text begins.
        var start = output.ToString().Length;
        PlayerRun.Run(output, "show");
        return output.ToString().Substring(start);
    }

    [Fact]
    public void SearchSuggestsClansThenFindsClansByName()
    {
        var output = Home();
        // The search tab asks for suggestions on its own once frames run, so the last message is
        // get_clan_suggestion.
        ClanDialog().transform.Find("searchClanTab").GetComponent<SearchClanView>();
        PlayerRun.Run(output, "wait 0.1");
        Assert.Equal("get_clan_suggestion", GameServer.Received.Last().Key);
        // The suggestion reply lists C1. The clan_get_info reply, under request id
        // clan_search_sussgestion, supplies its name, Lions.
        PlayerRun.Run(output, "< get_clan_suggestion {\"ps\":[{\"m\":\"C1\",\"score\":350}]}",
            "< clan_get_info {\"request_id\":\"clan_search_sussgestion\",\"arr\":[" + CLAN + "]}");
        Assert.Contains("Lions", Shown(output));

        // The typed name is sent as ns in the cs request.
        PlayerRun.Run(output, "type ClanDialog(Clone)/searchClanTab/clanSearchInputField Tig", "tap ClanDialog(Clone)/searchClanTab/searchButton");
        Assert.Equal("Tig", GameServer.Received.Last(r => r.Key == "cs").Value.GetUtfString("ns"));
        // The cs reply replaces the suggestion list: Tigers is shown and Lions is gone.
        PlayerRun.Run(output, "< cs {\"request_id\":\"clan_search_sussgestion\",\"s\":[{\"ts\":\"C2\",\"ns\":\"Tigers\",\"quota\":5,\"members\":{}}]}");
        var shown = Shown(output);
        Assert.Contains("Tigers", shown);
        Assert.DoesNotContain("Lions", shown);
    }

    static void Confirm()
    {
        // OK is pressed by passing clickOn a new object named OkButton, then 0.1 s is run.
        Object.FindObjectOfType<TwoButtonDialog>().clickOn(new GameObject("OkButton"));
        PlayerRun.Run(new System.IO.StringWriter(), "wait 0.1");
    }

    static MyClanInfoView MyClan()
    {
        var view = Object.Instantiate(Resources.Load<GameObject>("Prefabs/Clan/MyClan")).GetComponent<MyClanInfoView>();
        PlayerRun.Run(new System.IO.StringWriter(), "wait 0.1");
        return view;
    }

    /// <summary>
    /// A user-data reply for request id C1. It lists P1 with mrole 9 and B with mrole 1, in CLAN's
    /// member order.
    /// </summary>
    const string MEMBERS = "< get_user_data {\"request_id\":\"C1\",\"arr\":[{\"u\":\"P1\",\"n\":\"Me\",\"mrole\":9,\"vp\":100},{\"u\":\"B\",\"n\":\"Bob\",\"mrole\":1,\"vp\":250}]}";

    [Fact]
    public void MyClanShowsTheClanAndItsMembers()
    {
        var output = Home("C1", 9);
        MyClan();
        // Opening MyClan asks clan_get_info for the player's tag C1.
        var ask = GameServer.Received.Last(r => r.Key == "clan_get_info").Value;
        Assert.Equal("C1", ask.GetSFSArray("clan_tag_arr").GetUtfString(0));
        PlayerRun.Run(output, "< clan_get_info {\"request_id\":\"get_my_clan\",\"arr\":[" + CLAN + "]}");
        // The clan reply leads to a member request whose player_tag_arr holds P1 then B.
        Assert.Equal("B", GameServer.Received.Last().Value.GetSFSArray("player_tag_arr").GetUtfString(1));
        PlayerRun.Run(output, MEMBERS);
        var shown = Shown(output);
        Assert.Contains("clanNameValueText: Lions", shown);
        // Two members against quota 10. Role 9 also shows the edit-clan button text.
        Assert.Contains("clanQuotaValueText: 2/10", shown);
        Assert.Contains("text_MemberName: Bob", shown);
        Assert.Contains("editClanButtonText", shown);
    }

    [Fact]
    public void TheLeaderPromotesThenKicksAMember()
    {
        var output = Home("C1", 9);
        MyClan();
        PlayerRun.Run(output, "< clan_get_info {\"request_id\":\"get_my_clan\",\"arr\":[" + CLAN + "]}", MEMBERS);
        // B's row is the ClanMemberItem with a Text reading that member's name.
        var bob = Object.FindObjectsOfType<ClanMemberItem>().Single(i => i.GetComponentsInChildren<Text>().Any(t => t.text == "Bob"));

        // The row's click is raised through its onClick with B as an SFSUser, which opens
        // ClanMemberActionView.
        bob.onClick.Invoke(new SFSUser(SFSObject.NewFromJsonData("{\"u\":\"B\",\"n\":\"Bob\",\"mrole\":1}")), bob);
        PlayerRun.Run(output, "wait 0.1");
        var actions = Object.FindObjectOfType<ClanMemberActionView>();
        actions.doPromote();
        Confirm();
        var promote = GameServer.Received.Last();
        Assert.Equal("clanPromote", promote.Key);
        // B, who had role 1, is promoted to role 8.
        Assert.Equal(8, promote.Value.GetInt("role"));
        // The reply asks for the clan and its members again; the row shows the new role.
        PlayerRun.Run(output, "< clanPromote {\"u\":\"B\",\"role\":8}");
        Assert.Equal("clan_get_info", GameServer.Received.Last().Key);
        // MEMBERS with B's mrole changed to 8 makes the row show the vice-leader text.
        PlayerRun.Run(output, "< clan_get_info {\"request_id\":\"get_my_clan\",\"arr\":[" + CLAN + "]}", MEMBERS.Replace("\"mrole\":1", "\"mrole\":8"));
        Assert.Contains("text_MemberDuty: " + new ViceLeaderLanguage().getText(), Shown(output));

        // Kick is pressed through the kickoutButton's onClick, then confirmed.
        actions.transform.Find("kickoutButton").GetComponent<Button>().onClick.Invoke();
        Confirm();
        Assert.Equal("B", GameServer.Received.Last(r => r.Key == "clanLeave").Value.GetUtfString("u"));
        // The clanLeave reply lists only P1, so the quota line drops to 1/10.
        PlayerRun.Run(output, "< clanLeave {\"ts\":\"C1\",\"ns\":\"Lions\",\"quota\":10,\"members\":{\"P1\":100},\"u\":\"B\"}");
        Assert.Contains("clanQuotaValueText: 1/10", Shown(output));
    }

    [Fact]
    public void JoiningAClanAsksFirstThenOpensMyClan()
    {
        var output = Home();
        var info = Object.Instantiate(Resources.Load<GameObject>("Prefabs/Clan/Info/ClanInfoView")).GetComponent<ClanInfoView>();
        PlayerRun.Run(output, "wait 0.1");
        // CLAN without P1 in its members: the player views a clan they are not in.
        info.setSFSClan(new SFSClan(SFSObject.NewFromJsonData(CLAN.Replace("\"P1\":100,", ""))));
        // Another list's user-data reply lists no member here; the reply to its own (C1) does.
        PlayerRun.Run(output, MEMBERS.Replace("\"C1\"", "\"get_my_clan\""));
        // Only the reply under request id C1 fills the list, with two rows.
        Assert.Empty(info.GetComponentsInChildren<ClanMemberItem>());
        PlayerRun.Run(output, MEMBERS);
        Assert.Equal(2, info.GetComponentsInChildren<ClanMemberItem>().Length);
        // The join button only asks at first. clanJoin with ts C1 is sent after Confirm.
        PlayerRun.Run(output, "tap ClanInfoView(Clone)/joinButton");
        Assert.NotEqual("clanJoin", GameServer.Received.Last().Key);
        Confirm();
        Assert.Equal("C1", GameServer.Received.Last().Value.GetUtfString("ts"));
        Assert.Equal("clanJoin", GameServer.Received.Last().Key);

        // With MyClan open and ts set to C1, the clanJoin reply makes the view ask clan_get_info
        // for C1.
        var myClan = MyClan();
        var vars = SFSObject.NewInstance();
        vars.PutUtfString("ts", "C1");
        GameServer.SetUserVariables(vars);
        PlayerRun.Run(output, "< clanJoin {}");
        Assert.Equal("C1", GameServer.Received.Last(r => r.Key == "clan_get_info").Value.GetSFSArray("clan_tag_arr").GetUtfString(0));
    }

    [Fact]
    public void ClanChatSendsToTheClanAndListsTheReply()
    {
        var output = Home("C1", 1);
        // The clan chat is opened as a member with role 1.
        Object.Instantiate(Resources.Load<GameObject>("Prefabs/Dialogs/ChatDialog/ClanChat")).GetComponent<ClanChatBinder>();
        PlayerRun.Run(output, "wait 0.2");
        // Typing into the chat field sends clan_chat with the text as m, and the reply's message
        // is listed.
        PlayerRun.Run(output, "type ClanChat(Clone)/chatInputField attack!");
        Assert.Equal("attack!", GameServer.Received.Last(r => r.Key == "clan_chat").Value.GetUtfString("m"));
        PlayerRun.Run(output, "< clan_chat {\"mid\":2,\"m\":\"attack!\",\"t\":1700000001000,\"u\":\"P1\",\"n\":\"Me\"}");
        Assert.Contains("attack!", Shown(output));
    }

    static void ClanRoom(string json)
    {
        // The frames run on a throwaway writer, so only the room change matters to the test.
        PlayerRun.Run(new System.IO.StringWriter(), "room C1 " + json, "wait 0.1");
    }

    [Fact]
    public void StartingACampaignSendsItAndTheClanRoomOpensTheMap()
    {
        // campaignreward row 3 gives intel10 20, which the start dialog's note quotes.
        var output = PlayerRun.Home("< get_master_data {\"userlevel\":{\"2\":{\"total_exp\":100}},\"battleconstant\":{},\"campaignreward\":{\"3\":{\"intel10\":20}}}");
        var vars = SFSObject.NewInstance();
        vars.PutUtfString("ts", "C1");
        vars.PutInt("mrole", 9);
        GameServer.SetUserVariables(vars);
        // The room starts with scroll 50 and camp_id 0, so no campaign is running yet.
        ClanRoom("{\"quota\":10,\"scroll\":50,\"camp_id\":0}");
        ScreenManager.ShowCampaignScene();
        PlayerRun.Run(output, "wait 1");
        var campaign = Object.FindObjectOfType<CampaignController>();

        // Accepting sends campStart with camp_id 3 and the player's clan tag.
        ShowDialogController.showCampaignStartDialog(3);
        PlayerRun.Run(output, "wait 0.1");
        Assert.Contains(new NoteStartCampaignLanguage(20).getText(), Shown(output));
        Object.FindObjectOfType<CampaignStartDialog>().clickOn(new GameObject("AcceptButton"));
        var start = GameServer.Received.Last();
        Assert.Equal("campStart", start.Key);
        Assert.Equal(3, start.Value.GetInt("camp_id"));
        Assert.Equal("C1", start.Value.GetUtfString("ts"));

        // With scroll down to 5 and d at 1000, accepting shows 15 missing (20 − 5).
        ClanRoom("{\"scroll\":5}");
        vars.PutInt("d", 1000);
        GameServer.SetUserVariables(vars);
        ShowDialogController.showCampaignStartDialog(3);
        PlayerRun.Run(output, "wait 0.1");
        Object.FindObjectOfType<CampaignStartDialog>().clickOn(new GameObject("AcceptButton"));
        PlayerRun.Run(output, "wait 0.1");
        Assert.Contains("resourceMissing: 15", Shown(output));
        int sent = GameServer.Received.Count;
        // Spending diamonds sends exactly one campStart, as the count check below shows.
        Object.FindObjectOfType<SpendDiamondDialog>().clickOn(new GameObject("UpgradeButton"));
        Assert.Equal("campStart", GameServer.Received.Last().Key);
        Assert.Equal(sent + 1, GameServer.Received.Count);

        // camp_id 3 in the room switches the map to the started-campaign view and hides the
        // pattern view.
        ClanRoom("{\"camp_id\":3}");
        Assert.True(campaign.transform.Find("startedCampaignController").gameObject.activeSelf);
        Assert.False(campaign.transform.Find("campaignPatternController").gameObject.activeSelf);
    }

    [Fact]
    public void StartingAClanWarNeedsEnoughMembersThenTheDefenceIsSubmitted()
    {
        // clanwar row 1 has id 5 and intel10 10, later sent as cam_id and scroll_cost.
        var output = PlayerRun.Home("< get_master_data {\"userlevel\":{\"2\":{\"total_exp\":100}},\"battleconstant\":{},\"clanwar\":{\"1\":{\"id\":5,\"intel10\":10}},\"clanwarlist\":{}}");
        var vars = SFSObject.NewInstance();
        vars.PutUtfString("ts", "C1");
        vars.PutInt("mrole", 9);
        GameServer.SetUserVariables(vars);
        ClanRoom("{\"quota\":10,\"scroll\":50}");
        // With isViewCampaignMap false, the campaign scene opens StartClanWarDialog. The static
        // field is set back to true at the end.
        RuntimeCenterData.isViewCampaignMap = false;
        ScreenManager.ShowCampaignScene();
        PlayerRun.Run(output, "wait 1");
        var dialog = GameObject.Find("StartClanWarDialog(Clone)").GetComponent<StartClanWarDialog>();
        PlayerRun.Run(output, "wait 0.1");
        // Start hides its button and sends start_clan_war.
        dialog.clickOn(new GameObject("StartButton"));
        Assert.Equal("start_clan_war", GameServer.Received.Last().Key);
        Assert.False(dialog.go_StartButton.activeSelf);
        // errorCode 1 shows the not-enough-members notice.
        PlayerRun.Run(output, "< start_clan_war {\"errorCode\":1}");
        Assert.Contains(new NotEnoughMemberToStartClanWarNotifycationAdapter().getText(), Shown(output));
        // A reply with arr closes the dialog; Unity's == null holds for the destroyed component.
        PlayerRun.Run(output, "< start_clan_war {\"arr\":[{\"u\":\"P1\",\"name\":\"Fort\",\"level\":4,\"unit\":{\"1\":5}}]}");
        Assert.True(dialog == null);

        var patterns = Object.FindObjectOfType<CampaignSceneController>().clanWarDialog.defPatternController;
        patterns.gameObject.SetActive(true);
        PlayerRun.Run(output, "wait 0.1");
        // The submit button's click sends clan_war_submit_def with cam_id 5 and scroll_cost 10,
        // then a clan_chat message.
        var submit = Object.Instantiate(Resources.Load<GameObject>("Prefabs/CampaignMap/ClanWar/SubmitDefButton")).GetComponent<SubmitDefPatternButton>();
        submit.onClick();
        var def = GameServer.Received.Last(r => r.Key == "clan_war_submit_def").Value;
        Assert.Equal(5, def.GetInt("cam_id"));
        Assert.Equal(10, def.GetInt("scroll_cost"));
        Assert.Equal("clan_chat", GameServer.Received.Last().Key);
        RuntimeCenterData.isViewCampaignMap = true;
    }

    [Fact]
    public void CreatingAClanNeedsANameThenShowsTheNewClan()
    {
        // Building 11 is at level 5, and the clanCreate request later carries quota 5.
        var output = PlayerRun.Home("< bg {\"buildings\":{\"11\":{\"bi\":11,\"bl\":5}},\"use\":{},\"queues\":{}}");
        var intro = Object.Instantiate(Resources.Load<GameObject>("Prefabs/Clan/ClanIntro")).GetComponent<ClanIntroView>();
        SFSClan created = null;
        intro.onCreateDoneEvent.AddListener(c => created = c);
        // The edit view is moved to the scene root, so its tap paths begin with
        // createOrEditClanInfoView.
        var edit = intro.transform.Find("createOrEditClanInfoView");
        edit.SetParent(null);
        PlayerRun.Run(output, "wait 0.1", "tap ClanIntro(Clone)/createClanButton");
        var path = "createOrEditClanInfoView/";
        // Finishing with an empty name shows the empty-name notice and sends no clanCreate.
        PlayerRun.Run(output, "tap " + path + "finishButton");
        Assert.Contains(new EmptyClanNameNotificationAdapter().getText(), Shown(output));
        Assert.DoesNotContain(GameServer.Received, r => r.Key == "clanCreate");

        // With a name typed, finishing sends clanCreate with ns Lions and quota 5.
        PlayerRun.Run(output, "type " + path + "clanNameInputField Lions", "tap " + path + "finishButton");
        var sent = GameServer.Received.Last();
        Assert.Equal("clanCreate", sent.Key);
        Assert.Equal("Lions", sent.Value.GetUtfString("ns"));
        Assert.Equal(5, sent.Value.GetInt("quota"));
        // The reply raises onCreateDoneEvent with clan C1 and hides the edit view.
        PlayerRun.Run(output, "< clanCreate " + CLAN);
        Assert.Equal("C1", created.clanTag);
        Assert.False(edit.gameObject.activeSelf);
    }

    [Fact]
    public void LeavingMyClanAsksFirstThenShowsTheIntro()
    {
        var output = Home("C1", 1);
        var view = MyClan();
        PlayerRun.Run(output, "< clan_get_info {\"request_id\":\"get_my_clan\",\"arr\":[" + CLAN + "]}", MEMBERS);
        // Leave asks first. After Confirm, clanLeave is sent with the player's own tag P1.
        PlayerRun.Run(output, "tap MyClan(Clone)/clanInfoView/leaveClanButton");
        Confirm();
        var leave = GameServer.Received.Last();
        Assert.Equal("clanLeave", leave.Key);
        Assert.Equal("P1", leave.Value.GetUtfString("u"));
        // The reply switches the view from the clan info to the intro.
        PlayerRun.Run(output, "< clanLeave {\"ts\":\"C1\",\"members\":{\"B\":250},\"u\":\"C1\"}");
        Assert.True(view.transform.Find("clanIntroView").gameObject.activeSelf);
        Assert.False(view.transform.Find("clanInfoView").gameObject.activeSelf);
    }

    [Fact]
    public void TheOlderMemberListAsksForTheMembersAndListsThem()
    {
        var output = Home("C1", 9);
        // MyClanInfo asks clan_get_members for ts C1 on its own.
        Object.Instantiate(Resources.Load<GameObject>("Prefabs/Clan/MyClanInfo")).GetComponent<MyClanInfo>();
        PlayerRun.Run(output, "wait 0.1");
        var ask = GameServer.Received.Last();
        Assert.Equal("clan_get_members", ask.Key);
        Assert.Equal("C1", ask.Value.GetUtfString("ts"));
        // The first reply is for C2 and lists nobody shown. The C1 reply lists B with mrole 8.
        PlayerRun.Run(output, "< clan_get_members {\"ts\":\"C2\",\"arr\":[{\"u\":\"X\",\"n\":\"Xavier\"}]}",
            "< clan_get_members {\"ts\":\"C1\",\"arr\":[{\"u\":\"P1\",\"n\":\"Me\",\"mrole\":9,\"is_online\":true},{\"u\":\"B\",\"n\":\"Bob\",\"mrole\":8,\"is_online\":true}]}");
        var shown = Shown(output);
        Assert.Contains("text_MemberName: Bob", shown);
        Assert.Contains("text_MemberDuty: " + new ViceLeaderLanguage().getText(), shown);
        Assert.DoesNotContain("Xavier", shown);
    }

    [Fact]
    public void AClanMateAttackingACampaignLandIsAnnounced()
    {
        var output = Home("C1", 1);
        // The room holds land 101 named Fort, with its enemy as JSON inside a string.
        ClanRoom("{\"camp_id\":3,\"land101\":{\"name\":\"Fort\",\"enemy\":\"{\\\"unit\\\":{\\\"1\\\":5}}\"}}");
        // An attack on land 101 by B is announced with the attacker's name and the land name.
        ClanRoom("{\"land_101_attacking\":{\"n\":\"Bob\",\"u\":\"B\"}}");
        Assert.Contains(new CampaignLandIsAttackingByOtherUserNotificationAdapter("Bob", "Fort").getText(), Shown(output));

        var own = new CampaignLandIsAttackingByOtherUserNotificationAdapter("Me", "Fort").getText();
        // The same key carrying the player's own tag P1 announces nothing.
        ClanRoom("{\"land_101_attacking\":{\"n\":\"Me\",\"u\":\"P1\"}}");
        Assert.DoesNotContain(own, Shown(output));
    }

    [Fact]
    public void ThePlayerPicksCampaignAndClanWarRewardChests()
    {
        var output = PlayerRun.Home("< get_master_data {\"userlevel\":{\"2\":{\"total_exp\":100}},\"battleconstant\":{},\"gem\":{\"7\":{\"shape\":\"Square\",\"color\":\"Red\"}}}");
        var vars = SFSObject.NewInstance();
        // have_campaign_reward offers point 120 and two of gem 7.
        vars.PutSFSObject("have_campaign_reward", SFSObject.NewFromJsonData("{\"option\":1,\"point\":120,\"gems\":{\"7\":2}}"));
        GameServer.SetUserVariables(vars);
        var ship = Object.Instantiate(Resources.Load<GameObject>("Prefabs/Buildings/CampaignShip/CampaignShip")).GetComponent<CampaignShip>();
        // Clicking the ship opens CampaignRewardDialog showing point 120.
        ship.OnPointerClick(null);
        PlayerRun.Run(output, "wait 0.1");
        Assert.Contains("text_point: 120", Shown(output));

        // The chest passed to clickOn is built by hand: an object named Square, like gem 7's
        // shape, with a child Chest holding a Button and an Outline.
        var chest = new GameObject("Square");
        var lid = new GameObject("Chest");
        lid.transform.SetParent(chest.transform);
        lid.AddComponent<Button>();
        lid.AddComponent<Outline>();
        Object.FindObjectOfType<CampaignRewardDialog>().clickOn(chest);
        Assert.Equal("receive_cam_reward", GameServer.Received.Last().Key);
        // The pick sends receive_cam_reward with arr ["gems"], and the notice names
        // Diamond-Square-Red with count 2.
        Assert.Equal("gems", GameServer.Received.Last().Value.GetSFSArray("arr").GetUtfString(0));
        Assert.Contains(new HaveGotGemNotificationAdapter("Diamond-Square-Red", 2).getText(), Shown(output));

        var war = SFSObject.NewInstance();
        // war_reward is set the same way, with point 80, and opened through the clan-war ship.
        war.PutSFSObject("war_reward", SFSObject.NewFromJsonData("{\"option\":1,\"point\":80,\"gems\":{\"7\":2}}"));
        GameServer.SetUserVariables(war);
        var warShip = Object.Instantiate(Resources.Load<GameObject>("Prefabs/Buildings/ClanWarShip/ClanWarShip")).GetComponent<ClanwarShip>();
        warShip.OnPointerClick(null);
        PlayerRun.Run(output, "wait 0.1");
        Assert.Contains("text_point: 80", Shown(output));
        // The same chest object is used for the war dialog, and its button is made interactable
        // before that pick.
        lid.GetComponent<Button>().interactable = true;
        Object.FindObjectOfType<ClanWarRewardDialog>().clickOn(chest);
        Assert.Equal("receive_war_reward", GameServer.Received.Last().Key);
        Assert.Equal("gems", GameServer.Received.Last().Value.GetSFSArray("arr").GetUtfString(0));

        // A reward without gems: the chests are laid out from the data alone.
        vars.PutSFSObject("have_campaign_reward", SFSObject.NewFromJsonData("{\"option\":1,\"point\":60,\"g\":5}"));
        GameServer.SetUserVariables(vars);
        Object.Instantiate(Resources.Load<GameObject>("Prefabs/Buildings/CampaignShip/CampaignShip")).GetComponent<CampaignShip>().OnPointerClick(null);
        PlayerRun.Run(output, "wait 0.1");
        // Every go_Item in the dialog stays inactive.
        Assert.All(Object.FindObjectOfType<CampaignRewardDialog>().go_Item, item => Assert.False(item.activeSelf));
    }

    [Fact]
    public void CampaignHistoryListsTheClanBattles()
    {
        var output = Home("C1", 1);
        // The history view asks get_campaign_replay with a v key.
        Object.Instantiate(Resources.Load<GameObject>("Prefabs/CampaignBattleHistory/CampaignBattleHistory")).GetComponent<CampaignBattleHistoryView>();
        PlayerRun.Run(output, "wait 0.1");
        var ask = GameServer.Received.Last();
        Assert.Equal("get_campaign_replay", ask.Key);
        Assert.True(ask.Value.ContainsKey("v"));
        // rep is JSON inside a string. Its result true shows as Win, beside the attacker's name
        // and the land name.
        PlayerRun.Run(output, "< get_campaign_replay {\"arr\":[{\"ts\":\"C1\",\"landType\":1,\"d\":1699999000000,\"rep\":\"{\\\"attackerName\\\":\\\"Bob\\\",\\\"attackerLevel\\\":7,\\\"name\\\":\\\"Fort\\\",\\\"result\\\":true}\"}]}");
        var shown = Shown(output);
        Assert.Contains("nameText: Bob", shown);
        Assert.Contains("landNameText: Fort", shown);
        Assert.Contains("resultText: Win", shown);
    }

    [Fact]
    public void TheLeaderEditsTheClanProfile()
    {
        var output = Home("C1", 9);
        // The edit view is moved to the root and hidden, so its paths begin with
        // createOrEditClanInfoView.
        var info = Object.Instantiate(Resources.Load<GameObject>("Prefabs/Clan/Info/ClanInfoView")).GetComponent<ClanInfoView>();
        var edit = info.transform.Find("createOrEditClanInfoView");
        edit.SetParent(null);
        edit.gameObject.SetActive(false);
        PlayerRun.Run(output, "wait 0.1");
        // The edit button fills the name field with the clan's current name, Lions.
        info.setSFSClan(new SFSClan(SFSObject.NewFromJsonData(CLAN)));
        PlayerRun.Run(output, "tap ClanInfoView(Clone)/editClanButton");
        Assert.Equal("Lions", edit.Find("clanNameInputField").GetComponent<InputField>().text);
        // Finishing sends clanProfileEdit with the typed name as ns.
        PlayerRun.Run(output, "type createOrEditClanInfoView/clanNameInputField Lions II", "tap createOrEditClanInfoView/finishButton");
        var sent = GameServer.Received.Last();
        Assert.Equal("clanProfileEdit", sent.Key);
        Assert.Equal("Lions II", sent.Value.GetUtfString("ns"));
        // The reply hides the edit view, keeps the info view active and shows the new name.
        PlayerRun.Run(output, "< clanProfileEdit " + CLAN.Replace("\"Lions\"", "\"Lions II\""));
        Assert.True(info.gameObject.activeSelf);
        Assert.False(edit.gameObject.activeSelf);
        Assert.Contains("clanNameValueText: Lions II", Shown(output));

        // A second edit shows the clan once more: one member request.
        var asked = GameServer.Received.Count(r => r.Key == "get_user_data");
        // A second edit round, answered with the unchanged CLAN, adds exactly one get_user_data
        // request.
        PlayerRun.Run(output, "tap ClanInfoView(Clone)/editClanButton", "tap createOrEditClanInfoView/finishButton", "< clanProfileEdit " + CLAN);
        Assert.Equal(asked + 1, GameServer.Received.Count(r => r.Key == "get_user_data"));
    }
}
