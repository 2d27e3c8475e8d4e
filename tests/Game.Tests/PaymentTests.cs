/*
 * Checks that a real-money purchase started from a payment entry fails in the test store, fires
 * the fail event, sends no pay_ request and leaves the diamond count unchanged.
 */
using System.Linq;
using Sfs2X;
using UnityEngine.Purchasing;
using Xunit;

public class PaymentTests
{
    const string ID = "com.example.game.google.diamond100";

    [Fact]
    public void AMoneyPurchaseEndsUnpaidAndGrantsNothing()
    {
        PlayerRun.Start("login {}", "wait 0.5",
            "< get_master_data {\"payment\":{\"1\":{\"id\":\"" + ID + "\",\"name\":\"100 diamonds\",\"price\":0.99,\"data\":{\"d\":100},\"active\":1}}}");
        LanvonoPaymentController.getIns().init(SmartFoxConnection.getConnection());
        Product failed = null;
        IAP.instance.onIAPPurchaseFail.AddListener(p => failed = p);
        int diamonds = UserController.getUserDiamond(SmartFoxConnection.getMe());

        Assert.True(IAP.instance.payFor(ID));
        // The wait lets the store answer, which here is a failure, so the listener captures the
        // product.
        PlayerRun.Run(new System.IO.StringWriter(), "wait 1");

        Assert.Equal(ID, failed.definition.id);
        Assert.DoesNotContain(GameServer.Received, r => r.Key.StartsWith("pay_"));
        Assert.Equal(diamonds, UserController.getUserDiamond(SmartFoxConnection.getMe()));
    }
}
