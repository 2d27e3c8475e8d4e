/*
 * Exercises the game's start-up path through scripted PlayerRun steps: a login, then quoted server
 * replies, then checks on the scene name, on static connection state and on the text gathered in
 * the output writer. Steps written with "<" give a reply by command name, and the assertions look
 * in the output for lines starting with ">" that name the commands sent. Every check reads static
 * state (ScreenManager.currentSceneName, SmartFoxConnection, GameServer.Received,
 * PreferenceManager) right after the steps that set it.
 */
using System.Linq;
using Sfs2X;
using UnityEngine;
using Xunit;

public class StartTests
{
    [Fact]
    public void LoginLoadsThePlayerAndOpensTheHomeScene()
    {
        // Each "<" step answers one load command, yet the scene is still SplashScene after them
        // all; only the server_time reply below moves it on.
        var output = PlayerRun.Start(
            "login {\"$FS_NEW_LOGIN_NAME\":\"P1\",\"login_type\":\"quick\",\"new_user\":false}",
            "wait 0.5",
            "< get_master_data {\"userlevel\":{\"2\":{\"total_exp\":100}},\"battleconstant\":{}}",
            "< bg {\"buildings\":{},\"use\":{},\"queues\":{}}",
            "< ug {\"units\":{}}", "< sg {\"spells\":{}}", "< heroGet {\"heroes\":{}}",
            "< wg {\"lands\":{}}", "< ag {\"achievements\":{}}", "< inbox_get {\"arr\":[]}",
            "< runeGet {\"runes\":{},\"current\":1700000000000}");
        Assert.Equal("SplashScene", ScreenManager.currentSceneName);
        Assert.Contains("> bg {}", output.ToString());

        // The gmt here is 1700000000000, and the range check allows up to ten seconds past it to
        // cover the one-second wait.
        PlayerRun.Run(output, "< server_time {\"gmt\":1700000000000}", "wait 1");
        Assert.Equal("HomeScene", ScreenManager.currentSceneName);
        Assert.Equal("P1", SmartFoxConnection.playerTag);
        Assert.InRange(SmartFoxConnection.serverTime, 1700000000000L, 1700000010000L);
        Assert.Contains("> get_facebook_event", output.ToString());

        // An error naming BUILDING_FINISH_SO_SOON for command bf must surface the adapter's text
        // as messageText once "show" writes out the UI.
        PlayerRun.Run(output, "< error {\"errorMessage\":\"BUILDING_FINISH_SO_SOON\",\"command\":\"bf\"}", "show");
        Assert.Contains("messageText: " + new BuildingFinishSoSoonNotificationAdapter().getText(), output.ToString());
    }

    [Fact]
    public void ForceUpdateLoginErrorShowsTheUpdateTexts()
    {
        // Error code 102 at login is the force-update case: its text is shown and no bg request
        // goes out.
        var output = PlayerRun.Start("login {\"errorCode\":102,\"errorMessage\":\"old\"}", "wait 1", "show");
        Assert.Contains(": " + new NoteForceUpdateLanguage().getText(), output.ToString());
        Assert.DoesNotContain("> bg", output.ToString());
    }

    [Fact]
    public void AServiceRequestReachesTheServer()
    {
        PlayerRun.Start("login {}", "wait 0.5");
        // Called directly rather than through a script step; the last received request then holds
        // the key and the new nickname under "n".
        GlobalService.changeNickname("Bob");
        var sent = GameServer.Received.Last();
        Assert.Equal("change_nick_name", sent.Key);
        Assert.Equal("Bob", sent.Value.GetUtfString("n"));
    }

    [Fact]
    public void AKickShowsTheOtherDeviceDialogWhoseButtonLogsInAgain()
    {
        var output = PlayerRun.Home();
        // After the kick the scene returns to SplashScene with no second login sent; only the
        // dialog's onClick sends it.
        PlayerRun.Run(output, "kick", "wait 1");
        Assert.Equal("SplashScene", ScreenManager.currentSceneName);
        Assert.Single(GameServer.Received, r => r.Key == "login");
        PlayerRun.Run(output, "call SplashScene/canvasOverlay/OtherDeviceDialog(Clone) onClick", "wait 0.5");
        Assert.Equal(2, GameServer.Received.Count(r => r.Key == "login"));
    }

    [Fact]
    public void TheHomeHudShowsTheNicknameAndGoldFromTheUserVariables()
    {
        var output = PlayerRun.Home();
        // The "add" steps attach the controllers to named objects; "vars" sets the user variables,
        // and the wait lets the controllers refresh their texts.
        PlayerRun.Run(output, "add HomeScene/Nickname NicknameController", "add HomeScene/Gold GoldController",
            "vars {\"n\":\"Bob\",\"g\":250,\"gq\":1000}", "wait 2", "show");
        Assert.Contains("HomeScene/Nickname/nicknameText: Bob", output.ToString());
        Assert.Contains("HomeScene/Gold/text: 250", output.ToString());

        // Past the next level's XP the player levels up, and the time the level was reached is kept.
        PlayerRun.Run(output, "add HomeScene/Level LevelController", "vars {\"xp\":10}", "vars {\"xp\":150}", "wait 2");
        Assert.Contains("> reset_user_pool {\"xp\":150}", output.ToString());
        // The stored level history is JSON keyed by level, so key "2" marks the level reached at
        // 150 XP.
        Assert.True(Sfs2X.Entities.Data.SFSObject.NewFromJsonData(PreferenceManager.getHistoryLevel()).ContainsKey("2"));
    }
}
