/*
 * Drives the world-facing views from the home scene: leaderboards, the clan board, mail, global
 * chat, the world map and the raid activity dialog. Each test instantiates a prefab or script
 * step, feeds server replies as "<" steps, then checks the requests in GameServer.Received and the
 * text written by "show". Open lets a new view send its first request before any checks, and Shown
 * returns only what one "show" step wrote. WorldMap builds a home with cloud prices, building 71
 * at level 1, the caller's lands and gold, then enters the map at land 111.
 */
using System.Linq;
using Sfs2X;
using Sfs2X.Entities.Data;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using Xunit;

public class WorldTests
{
    static T Open<T>(string prefab) where T : Component
    {
        // The short wait runs on a throwaway writer, so none of its output reaches the test's
        // writer; it only gives the view time to send its first request.
        var view = Object.Instantiate(Resources.Load<GameObject>(prefab)).GetComponent<T>();
        PlayerRun.Run(new System.IO.StringWriter(), "wait 0.1");
        return view;
    }

    [Fact]
    public void PlayerLeaderboardsRankTheTopPlayers()
    {
        var output = PlayerRun.Home();
        Open<TopUserVPBinder>("Prefabs/Dialogs/TopPlayerDialog/TopVP");
        Assert.Equal(100, GameServer.Received.Last(r => r.Key == "top50").Value.GetInt("page_size"));
        // A has 10 and B has 30; the follow-up get_user_data keeps the reply order, so B is at
        // index 1, while the rows are ranked by score with B first.
        PlayerRun.Run(output, "< top50 {\"ps\":[{\"m\":\"A\",\"score\":10},{\"m\":\"B\",\"score\":30}]}");
        var ask = GameServer.Received.Last().Value;
        Assert.Equal("B", ask.GetSFSArray("player_tag_arr").GetUtfString(1));
        // The reply carries back the request_id taken from the request, which the view needs to
        // match the answer to its ask.
        PlayerRun.Run(output, "< get_user_data {\"request_id\":\"" + ask.GetUtfString("request_id") + "\",\"arr\":[{\"u\":\"A\",\"n\":\"Ann\",\"vp\":10},{\"u\":\"B\",\"n\":\"Bob\",\"vp\":30}]}");
        // Each row joins its Text children with spaces, so "1 Bob 1  30" holds rank 1, the name, a
        // 1, an empty text and the VP of 30.
        var rows = Object.FindObjectsOfType<TopPlayerItem>().Select(i => string.Join(" ", i.GetComponentsInChildren<UnityEngine.UI.Text>().Select(t => t.text))).ToList();
        Assert.Contains("1 Bob 1  30", rows);
        Assert.Contains("2 Ann 1  10", rows);

        // The VP view is removed first, so that the lookup and the last request refer only to the
        // XP board.
        Object.Destroy(Object.FindObjectOfType<TopUserVPBinder>().gameObject);
        Open<TopUserXPBinder>("Prefabs/Dialogs/TopPlayerDialog/TopXP");
        Assert.Equal("top_lv", GameServer.Received.Last().Key);
        PlayerRun.Run(output, "< top_lv {\"ps\":[{\"m\":\"C\",\"score\":900}]}");
        Assert.Equal("C", GameServer.Received.Last(r => r.Key == "get_user_data").Value.GetSFSArray("player_tag_arr").GetUtfString(0));
    }

    [Fact]
    public void ClanLeaderboardListsTheTopClans()
    {
        var output = PlayerRun.Home();
        Open<ClanLeaderBoardView>("Prefabs/Clan/LeaderBoard/ClanLeaderBoard");
        Assert.Equal("lcg", GameServer.Received.Last().Key);
        PlayerRun.Run(output, "< lcg {\"ps\":[{\"m\":\"C1\",\"score\":500}]}");
        Assert.Equal("C1", GameServer.Received.Last(r => r.Key == "clan_get_info").Value.GetSFSArray("clan_tag_arr").GetUtfString(0));
        // Members A with 100 and B with 250 give the expected 2/50 members and 350 points.
        PlayerRun.Run(output, "< clan_get_info {\"request_id\":\"kaka\",\"arr\":[{\"ts\":\"C1\",\"ns\":\"Lions\",\"quota\":50,\"members\":{\"A\":100,\"B\":250}}]}");
        // A reply with request_id get_my_clan names another clan, which must not appear on the
        // board.
        PlayerRun.Run(output, "< clan_get_info {\"request_id\":\"get_my_clan\",\"arr\":[{\"ts\":\"C9\",\"ns\":\"Tigers\",\"quota\":50,\"members\":{}}]}");
        var shown = Shown(output);
        Assert.Contains("Item(Clone)/clanNameValueText: Lions", shown);
        Assert.Contains("Item(Clone)/clanMemberValueText: 2/50", shown);
        Assert.Contains("Item(Clone)/clanPointValueText: 350", shown);
        Assert.DoesNotContain("Tigers", shown);
    }

    static string Shown(System.IO.StringWriter output)
    {
        // Taking the length before "show" keeps earlier dumps from satisfying the assertions.
        var start = output.ToString().Length;
        PlayerRun.Run(output, "show");
        return output.ToString().Substring(start);
    }

    [Fact]
    public void MailShowsAPersonalRewardThatThePlayerClaims()
    {
        // Both mails have desc 1; only the first has a ticket reward, and their up_time values
        // tell the two claims apart.
        var output = PlayerRun.Home("< inbox_get {\"arr\":[{\"up_time\":1699990000000,\"desc\":1,\"reward\":{\"ticket\":2}},{\"up_time\":1699995000000,\"desc\":1}]}");
        var mail = Object.Instantiate(Resources.Load<GameObject>("Prefabs/Dialogs/MailBox/MailBox")).GetComponent<MailBox>();
        // The test names the buttons SocialButton and PersonalButton; those names are what clickOn
        // is handed.
        mail.button_social.name = "SocialButton";
        mail.button_social.onClick.AddListener(() => mail.clickOn(mail.button_social.gameObject));
        PlayerRun.Run(output, "wait 0.1");
        mail.clickOn(new GameObject("PersonalButton"));
        PlayerRun.Run(output, "wait 0.1");
        Assert.Contains(new DescSingleArenaLanguage().getText(), Shown(output));

        // Only "(Clone)" objects are counted, so the item prefab itself is left out.
        var items = Object.FindObjectsOfType<MailPersonalItem>().Where(i => i.name.EndsWith("(Clone)")).ToList();
        // Clicking the rewarded mail sends inbox_reward_receive with its own up_time, and the
        // reclaim text is then shown.
        items.Single(i => i.listgo_reward.Count > 0).click();
        var claim = GameServer.Received.Last();
        Assert.Equal("inbox_reward_receive", claim.Key);
        Assert.Equal(1699990000000L, claim.Value.GetLong("up_time"));
        Assert.Contains(new ReclaimLanguage().getText(), Shown(output));

        // A mail whose data has no reward is collected too.
        items.Single(i => i.listgo_reward.Count == 0).click();
        Assert.Equal(1699995000000L, GameServer.Received.Last(r => r.Key == "inbox_reward_receive").Value.GetLong("up_time"));
    }

    [Fact]
    public void GlobalChatSendsAMessageAndShowsTheReply()
    {
        var output = PlayerRun.Home();
        // Reaching home leaves the connection joined to a room named lobby.
        Assert.Contains(SmartFoxConnection.getConnection().JoinedRooms, r => r.Name == "lobby");
        // The history has two messages sent in the same millisecond: the dialog lists both.
        PlayerRun.Run(output, "< get_world_chat_messages {\"arr\":[{\"mid\":2,\"m\":\"hi\",\"t\":1700000000500,\"u\":\"A\",\"n\":\"Ann\"},{\"mid\":3,\"m\":\"yo\",\"t\":1700000000500,\"u\":\"B\",\"n\":\"Bob\"}]}");
        Open<GlobalChatBinder>("Prefabs/Dialogs/ChatDialog/ChatDialog");
        var last = Open<NewGlobalMessageChatBinder>("Prefabs/Home/LastGlobalMessage");
        PlayerRun.Run(output, "wait 0.2");
        // The typed text goes out as global_chat with the message under "m".
        PlayerRun.Run(output, "type ChatDialog(Clone)/chatInputField  hello");
        Assert.Equal("hello", GameServer.Received.Last(r => r.Key == "global_chat").Value.GetUtfString("m"));
        // The server's echo, with the player's tag P1, must show both as a chat item and in the
        // last-message view.
        PlayerRun.Run(output, "< global_chat {\"mid\":1,\"m\":\"hello\",\"t\":1700000001000,\"u\":\"P1\",\"n\":\"Me\"}");
        var shown = Shown(output);
        Assert.Contains("ChatItem(Clone)", shown);
        Assert.Contains("LastGlobalMessage(Clone): hello", shown);
        Assert.Contains(": hi", shown);
        Assert.Contains(": yo", shown);
    }

    // The world map with region 11 (cloud 0, radar ring 1) and land 111, the player having this gold.
    static System.IO.StringWriter WorldMap(string lands, int gold)
    {
        // This master data prices cloud 0 at 500 and adds building 71 at level 1, while the lands
        // come from the caller.
        var output = PlayerRun.Home("< get_master_data {\"userlevel\":{\"2\":{\"total_exp\":100}},\"battleconstant\":{},\"blackfortress\":{},\"unlockcloud\":{\"0\":{\"price\":500}}}",
            "< bg {\"buildings\":{\"71\":{\"bi\":71,\"bl\":1}},\"use\":{},\"queues\":{}}", "< wg {\"lands\":" + lands + "}");
        PlayerRun.Run(output, "vars {\"g\":" + gold + "}");
        PlayerRun.WorldMap(output, 111);
        return output;
    }

    /// <summary>
    /// Both properties look the objects up again on every read, so they reflect the map's current
    /// state.
    /// </summary>
    static EnvironmentLand Region => WorldMapSceneController.instance.getRegionById(11);
    static LandV2 Land => WorldMapSceneController.instance.getLandById(111);

    [Fact]
    public void ExploringBuysTheCloudAndItsLandAppears()
    {
        var output = WorldMap("{}", 800);
        Assert.Equal(RegionType.canBuy, Region.regionType);
        // With 800 gold against the 500 price, the region is buyable and its Money label shows
        // 500.
        Assert.Contains("WorldMapScene/1/11/Money: 500", Shown(output));
        PlayerRun.Run(output, "tap WorldMapScene/1/11/Buy", "call WorldMapScene/btnExplore clickOn");
        Assert.Contains("> cloudbuy {\"cloud_id\":11}", output.ToString());
        // The land stays without data until the cloudbuy reply arrives.
        Assert.Null(Land.landData);

        // The reply puts land 111 at level 3 in cloud 11, which unlocks the region and creates the
        // land's view l.
        PlayerRun.Run(output, "< cloudbuy {\"cloud_id\":11,\"lands\":{\"111\":{\"i\":111,\"type\":1,\"lv\":3,\"cloud_id\":11}}}", "wait 0.5");
        Assert.Equal(RegionType.unlocked, Region.regionType);
        Assert.Equal(3, Land.level);
        Assert.NotNull(Land.l);
    }

    [Fact]
    public void PickingALandShowsItsButtonsAndReward()
    {
        var output = WorldMap("{\"111\":{\"i\":111,\"type\":1,\"lv\":3,\"cloud_id\":11,\"reward\":{\"ticket\":2}}}", 0);
        Assert.Equal(RegionType.unlocked, Region.regionType);
        // The land's ticket reward makes its go_Ticket object active.
        Assert.True(Land.l.go_Ticket.activeSelf);
        PlayerRun.Run(output, "tap WorldMapScene/1/111/NPCLand(Clone)");
        Assert.Same(Land, WorldMapSceneController.instance.selectedLand);
        Assert.Contains("WorldMapScene/btnRaid/text: " + new RaidLanguage().getText(), Shown(output));
        Assert.True(WorldMapSceneController.instance.btnRaid.content.gameObject.activeSelf);
        Assert.False(WorldMapSceneController.instance.btnExplore.content.gameObject.activeSelf);

        // Back home, the stored guide entries of lands no longer on the map are all dropped.
        PreferenceManager.saveTutorial4Land("7_2,12_5,111_1,");
        PlayerRun.Run(output, "add WorldMapScene/MapButton Button", "call WorldMapScene clickOn MapButton", "wait 1.5");
        Assert.Equal("111_1,", PreferenceManager.getTutorial4Land());
    }

    [Fact]
    public void ExploringShortOfGoldPaysTheRestInDiamondsWhenThePlayerHasThem()
    {
        var output = WorldMap("{}", 100);
        const string Explore = "call WorldMapScene/btnExplore clickOn";
        PlayerRun.Run(output, "tap WorldMapScene/1/11/Buy", Explore, "wait 0.1");
        // The price of 500 minus the 100 gold held leaves 400 missing.
        Assert.Contains("resourceMissing: 400", Shown(output));
        // With no diamonds, confirming the panel sends no cloudbuy.
        PlayerRun.Run(output, "call OverlayCanvas/SpendDiamondPanel(Clone) clickOn UpgradeButton");
        Assert.DoesNotContain(GameServer.Received, r => r.Key == "cloudbuy");

        // With 1000 diamonds the same confirmation sends cloudbuy, and the region waits in
        // sending2BuyRegion for the reply.
        PlayerRun.Run(output, "vars {\"d\":1000}", "tap WorldMapScene/1/11/Buy", Explore, "wait 0.1", "call OverlayCanvas/SpendDiamondPanel(Clone) clickOn UpgradeButton");
        Assert.Equal("cloudbuy", GameServer.Received.Last().Key);
        Assert.Equal(RegionType.sending2BuyRegion, Region.regionType);
    }

    [Fact]
    public void WorldActivityAsksForTheRaidsOnThePlayerAndListsThem()
    {
        // The server clock is set to 1800000000000, so the raid's d below is 1000 seconds earlier.
        var output = PlayerRun.Home("< server_time {\"gmt\":1800000000000}");
        var dialog = Open<WorldMapActivityDialog>("Prefabs/Dialogs/WorldMapActivityDialog/WorldMapActivityDialog");
        var raidRes = new GameObject("raidRes");
        // The test puts raidResPanel under a child object named raidRes before the reply arrives.
        raidRes.transform.SetParent(dialog.transform);
        dialog.raidResPanel.SetParent(raidRes.transform);
        var ask = GameServer.Received.Last();
        Assert.Equal("get_replay", ask.Key);
        // The dialog asks for the raids with a limit of 20.
        Assert.Equal(20, ask.Value.GetInt("limit"));
        // The rep field is JSON held inside a string; its name is what appears in name_text.
        PlayerRun.Run(output, "< get_replay {\"arr\":[{\"u\":\"P1\",\"f\":1,\"d\":1799999000000,\"revenge\":0,\"rep\":\"{\\\"name\\\":\\\"Raider\\\",\\\"lv\\\":4,\\\"e_tag\\\":\\\"E1\\\"}\"}]}");
        var shown = Shown(output);
        Assert.Contains("name_text: Raider", shown);
        Assert.Contains("time_text: ", shown);
    }
}
