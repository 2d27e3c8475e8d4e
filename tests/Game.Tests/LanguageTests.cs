/*
 * Checks that confirming a language change stores the new language and logs in again, and that
 * notification and label texts follow whichever language RuntimeCenterData currently holds.
 */
using Sfs2X;
using Sfs2X.Entities.Data;
using UnityEngine;
using Xunit;

public class LanguageTests
{
    [Fact]
    public void ChangingTheLanguageReconnectsAndTextsFollowIt()
    {
        var output = PlayerRun.Start("login {}", "wait 0.5", "< get_master_data {\"userlevel\":{\"2\":{\"total_exp\":100}}}");
        // The reply to the login that the change triggers carries error code 102, which the test
        // expects to show as the Spanish new-version notice.
        GameServer.SetLoginData(SFSObject.NewFromJsonData("{\"errorCode\":102}"));

        new ConfirmChangeLanguage(SystemLanguage.Spanish).onOkButton();
        PlayerRun.Run(output, "wait 2", "show");

        Assert.Equal(SystemLanguage.Spanish, PreferenceManager.getLanguage());
        Assert.Contains(": Una nueva versión del juego está disponible", output.ToString());
        new BuilderAreBusyNotificationAdapter().show();
        PlayerRun.Run(output, "show");
        Assert.Contains("messageText: Los constructores están ocupados", output.ToString());
        // Texts read the runtime language when they are built, not the saved preference, so
        // switching it here changes the next getText.
        RuntimeCenterData.language = SystemLanguage.English;
        Assert.NotEqual("Los constructores están ocupados", new BuilderAreBusyNotificationAdapter().getText());
        RuntimeCenterData.language = SystemLanguage.Dutch;
        Assert.Equal("Ga naar huis", new GoHomeLanguage().getText());
    }
}
