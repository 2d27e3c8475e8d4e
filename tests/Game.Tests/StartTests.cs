using System.IO;
using System.Linq;
using Sfs2X;
using UnityEngine;
using Xunit;

public class StartTests
{
    static StringWriter Start(params string[] lines)
    {
        Engine.Reset();
        GameServer.Reset();
        var output = new StringWriter();
        GameServer.Output = output;
        string dir = Path.Combine(Path.GetTempPath(), "game-tests", Path.GetRandomFileName());
        Program.Start(dir);
        foreach (var line in lines) Program.Execute(line, output);
        return output;
    }

    [Fact]
    public void LoginLoadsThePlayerAndOpensTheHomeScene()
    {
        var output = Start(
            "login {\"$FS_NEW_LOGIN_NAME\":\"P1\",\"login_type\":\"quick\",\"new_user\":false}",
            "wait 0.5",
            "< get_master_data {\"userlevel\":{\"2\":{\"total_exp\":100}},\"battleconstant\":{}}",
            "< bg {\"buildings\":{},\"use\":{},\"queues\":{}}",
            "< ug {\"units\":{}}", "< sg {\"spells\":{}}", "< heroGet {\"heroes\":{}}",
            "< wg {\"lands\":{}}", "< ag {\"achievements\":{}}", "< inbox_get {\"arr\":[]}",
            "< runeGet {\"runes\":{},\"current\":1700000000000}");
        Assert.Equal("SplashScene", ScreenManager.currentSceneName);
        Assert.Contains("> bg {}", output.ToString());

        Program.Execute("< server_time {\"gmt\":1700000000000}", output);
        Program.Execute("wait 1", output);
        Assert.Equal("HomeScene", ScreenManager.currentSceneName);
        Assert.Equal("P1", SmartFoxConnection.playerTag);
        Assert.InRange(SmartFoxConnection.serverTime, 1700000000000L, 1700000010000L);
    }

    [Fact]
    public void ForceUpdateLoginErrorShowsTheUpdateTexts()
    {
        var output = Start("login {\"errorCode\":102,\"errorMessage\":\"old\"}", "wait 1", "show");
        Assert.Contains(": " + new NoteForceUpdateLanguage().getText(), output.ToString());
        Assert.DoesNotContain("> bg", output.ToString());
    }

    [Fact]
    public void AServiceRequestReachesTheServer()
    {
        Start("login {}", "wait 0.5");
        GlobalService.changeNickname("Bob");
        var sent = GameServer.Received.Last();
        Assert.Equal("change_nick_name", sent.Key);
        Assert.Equal("Bob", sent.Value.GetUtfString("n"));
    }
}
