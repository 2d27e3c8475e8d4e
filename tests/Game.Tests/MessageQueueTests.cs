/*
 * Checks that the queue allows one pending request per command until its reply arrives, and that
 * the reply reaches the typed upgrade handler.
 */
using System.Linq;
using Sfs2X;
using Xunit;

public class MessageQueueTests
{
    [Fact]
    public void AQueuedRequestWaitsForItsReplyWhichReachesTheTypedHandler()
    {
        var output = PlayerRun.Start("login {}", "wait 0.5");
        var connection = SmartFoxConnection.getIns();
        int upgraded = 0;
        connection.sfsBuildingUpgradeHandler.AddListener(m => upgraded = m.buildingId);
        var upgrade = BuildingMessage.Upgrade.InputMessage.builder().withBuildingId(21).build();

        Assert.True(connection.sendMessageInQueue("bu", upgrade));
        // The same command is refused while the first request still waits for its reply.
        Assert.False(connection.sendMessageInQueue("bu", upgrade));
        Assert.Equal(21, GameServer.Received.Last().Value.GetInt("bi"));

        PlayerRun.Run(output, "< bu {\"bi\":21,\"bl\":2}");
        Assert.Equal(21, upgraded);
        // Once the reply has come, the command is accepted again.
        Assert.True(connection.sendMessageInQueue("bu", upgrade));
    }
}
