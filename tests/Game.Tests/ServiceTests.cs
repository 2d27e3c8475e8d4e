/*
 * Drives the service features from a logged-in home through typed script lines and scripted server
 * replies. Each test builds master data from MASTER and Payment, asserts on the requests the fake
 * server received, and feeds replies back in. Items and dialogs that listen on the connection are
 * destroyed before a test ends.
 */
using System.IO;
using System.Linq;
using Sfs2X;
using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;

/// <summary>Money purchases, rewarded ads, the Facebook event, pushes, device linking, invitation codes, offers, admin panels, tracking.</summary>
public class ServiceTests
{
    /// <summary>
    /// An open JSON prefix: callers append battleconstant and any other tables, then the closing
    /// brace.
    /// </summary>
    const string MASTER = "< get_master_data {\"userlevel\":{\"1\":{\"total_exp\":0},\"2\":{\"total_exp\":100}},";
    const string Overlay = "OverlayCanvas/";

    /// <summary>
    /// Builds one payment table under key 1; more is spliced into that entry. Payment("X", "0.99",
    /// "{}") gives "payment":{"1":{"id":"X","name":"Pack","price":0.99,"data":{},"act":1}}.
    /// </summary>
    static string Payment(string id, string price, string data, string more = "") =>
        "\"payment\":{\"1\":{\"id\":\"" + id + "\",\"name\":\"Pack\",\"price\":" + price + ",\"data\":" + data + ",\"act\":1" + more + "}}";

    // A shop item as its prefab carries it; the shop fills it with its product.
    static T ShopItem<T>(string prefab, string id) where T : IPayItem
    {
        // Instantiate makes a clone named after the prefab with "(Clone)", which is the name the
        // tap lines look up.
        var item = Object.Instantiate(Resources.Load<GameObject>(prefab)).GetComponent<T>();
        item.setData(LanvonoPaymentController.getIns().getPaymentProduct(id));
        return item;
    }

    static string Shown(StringWriter output)
    {
        // Show prints the current scene into the writer, and the whole log is returned, so earlier
        // text still matches.
        PlayerRun.Run(output, "show");
        return output.ToString();
    }

    /// <summary>
    /// Returns the latest request with that command; Last throws when none was sent.
    /// </summary>
    static Sfs2X.Entities.Data.ISFSObject Sent(string cmd) => GameServer.Received.Last(r => r.Key == cmd).Value;

    [Fact]
    public void TappingADiamondPackEndsUnpaidAndTheItemStopsWaiting()
    {
        const string PACK = "com.example.game.google.diamond100";
        var output = PlayerRun.Home(MASTER + "\"battleconstant\":{}," + Payment(PACK, "0.99", "{\"diamond\":100}") + "}");
        // Sets the player's diamonds to 5, which the last assertion expects to be unchanged.
        PlayerRun.Run(output, "vars {\"d\":5}");
        var item = ShopItem<DiamondPayItem>(DiamondPayItem.PREFAB_PATH + "1", PACK);
        // The value text comes from the entry's data, diamond 100.
        Assert.Equal("+100", item.valueText.text);

        PlayerRun.Run(output, "wait 0.1", "tap ItemDiamond1(Clone)", "wait 0.5");
        // After the failed purchase the item drops its loading overlay and the controller holds no
        // pending action.
        Assert.Null(GameObject.Find("ItemDiamond1(Clone)/LoadingshopItemPanel(Clone)"));
        Assert.Null(LanvonoPaymentController.getIns().paymentAction);
        Assert.DoesNotContain(GameServer.Received, r => r.Key.StartsWith("pay_"));
        Assert.Equal(5, UserController.getUserDiamond(SmartFoxConnection.getMe()));
    }

    [Fact]
    public void TheNewerDiamondShopListsItsPacksAndATapEndsUnpaid()
    {
        const string PACK = "com.example.game.google.diamond.1";
        const string Item = Overlay + "Shop/containerTransform/CashItem(Clone)";
        // The extra prefab field makes the newer shop build this entry with the CashItem prefab.
        var output = PlayerRun.Home(MASTER + "\"battleconstant\":{}," + Payment(PACK, "0.99", "{\"diamond\":100}", ",\"prefab\":\"Prefabs/Shop/CashItem\"") + "}");
        PlayerRun.Run(output, "add " + Overlay + "Shop DiamondShopBehaviour", "wait 0.1");
        Assert.Contains(Item + "/valueText: 100", Shown(output));

        PlayerRun.Run(output, "tap " + Item + "/button", "wait 0.5");
        // Read before the shop is destroyed, because the lookup would fail afterwards.
        bool usable = GameObject.Find(Item + "/button").GetComponent<UnityEngine.UI.Button>().interactable;
        // The items listen on the connection until their objects go.
        Object.Destroy(GameObject.Find(Overlay + "Shop"));
        // Unity destroys objects at the end of the frame, so this wait lets the listeners go away.
        PlayerRun.Run(output, "wait 0.1");
        Assert.True(usable);
        Assert.DoesNotContain(GameServer.Received, r => r.Key.StartsWith("pay_"));
    }

    [Fact]
    public void AStoreReceiptGoesToTheServerOnlyWhenWholeAndStaysPendingUntilAccepted()
    {
        const string PACK = "com.example.game.google.diamond.1";
        var output = PlayerRun.Home(MASTER + "\"battleconstant\":{}," + Payment(PACK, "0.99", "{\"diamond\":100}") + "}");
        PlayerRun.Run(output, "add HomeScene/IAPNotice IAPSuccessNotificationController");
        // A receipt whose inner JSON has no orderId.
        string noOrder = "{\"Payload\":\"{\\\"json\\\":\\\"{}\\\",\\\"signature\\\":\\\"s\\\"}\"}";
        // A receipt without an order id, like the empty one below, is completed locally and
        // nothing reaches the server.
        Assert.Equal(PurchaseProcessingResult.Complete, UnityPurchasing.TestCompletePurchase(PACK, noOrder));
        Assert.Equal(PurchaseProcessingResult.Complete, UnityPurchasing.TestCompletePurchase(PACK, ""));
        Assert.DoesNotContain(GameServer.Received, r => r.Key == "pay_google");

        // The same receipt nested three levels deep, now with orderId GPA.1; each level adds a
        // layer of escaping.
        string receipt = "{\"Payload\":\"{\\\"json\\\":\\\"{\\\\\\\"orderId\\\\\\\":\\\\\\\"GPA.1\\\\\\\"}\\\",\\\"signature\\\":\\\"s\\\"}\"}";
        // A whole receipt is sent as is and the purchase is left pending until the server answers.
        Assert.Equal(PurchaseProcessingResult.Pending, UnityPurchasing.TestCompletePurchase(PACK, receipt));
        Assert.Equal(receipt, Sent("pay_google").GetUtfString("receipt"));
        Assert.True(UnityPurchasing.TestIsPending(PACK));

        // The accepting reply names the product and its data, which completes the pending purchase
        // and shows the notice for 100 diamonds.
        PlayerRun.Run(output, "< pay_google {\"id\":\"" + PACK + "\",\"data\":{\"diamond\":100}}", "wait 0.1");
        Assert.False(UnityPurchasing.TestIsPending(PACK));
        Assert.Contains(new BuyIAPDiamondSucessNotificationAdapter(100).getText(), Shown(output));
        // The notice listens on the connection until its object goes.
        Object.Destroy(GameObject.Find("HomeScene/IAPNotice"));
        PlayerRun.Run(output, "wait 0.1");
    }

    [Fact]
    public void ADiamondPricedItemIsSentForOnlyWithEnoughDiamondsAndTheReplyEndsItsWait()
    {
        const string SHIELD = "com.example.game.diamond.shield.1";
        // The shield costs 50 diamonds rather than money, so it goes through pay_custom.
        var output = PlayerRun.Home(MASTER + "\"battleconstant\":{},\"ads\":{\"1\":{\"interval\":0}}," + Payment(SHIELD, "50", "{}") + "}");
        var item = ShopItem<ShieldPayItem>(ShieldPayItem.PREFAB_PATH + "1", SHIELD);
        PlayerRun.Run(output, "wait 0.1", "tap ItemShield1(Clone)", "call " + Overlay + "InstantUpgradePanel(Clone) clickOn go_Button");
        // Without enough diamonds the confirm shows the notice, opens the shop's diamond panel and
        // sends nothing.
        Assert.Contains(new NotEnoughDiamondNotifycationAdapter().getText(), Shown(output));
        Assert.True(ShopDialog.getIns().diamondPanel.gameObject.activeInHierarchy);
        Assert.DoesNotContain(GameServer.Received, r => r.Key == "pay_custom");

        // With 60 diamonds, at least the 50 price, the confirm sends the request.
        PlayerRun.Run(output, "vars {\"d\":60}", "tap ItemShield1(Clone)", "call " + Overlay + "InstantUpgradePanel(Clone) clickOn go_Button");
        Assert.Equal(SHIELD, Sent("pay_custom").GetUtfString("id"));
        // Compares with == so a destroyed Unity object counts as null; the waiting panel stays
        // until the reply.
        Assert.False(item.waitingPanel == null);
        PlayerRun.Run(output, "< pay_custom {\"id\":\"" + SHIELD + "\"}", "wait 0.1");
        Assert.True(item.waitingPanel == null);
    }

    [Fact]
    public void AWatchedAdsRewardIsClaimedFromTheServerAndTheClaimCountsDown()
    {
        var output = PlayerRun.Home(MASTER + "\"battleconstant\":{},\"ads\":{\"1\":{\"reward\":{\"d\":5},\"interval\":1}}}");
        PlayerRun.Run(output, "add HomeScene/Diamond DiamondController", "add " + Overlay + "ItemAds AdmobUIController");
        // Adding the ads UI asks the server when the player last claimed.
        Assert.Equal("get_user_view_ads_time", GameServer.Received.Last().Key);
        long now = GameUtils.getCurrentTimeJava();
        // A last claim two hours (7200000 ms) ago is past the one-hour interval, so the reward is
        // claimable.
        PlayerRun.Run(output, "< get_user_view_ads_time {\"time\":" + (now - 7200000) + ",\"current\":" + now + "}", "wait 0.1");
        Assert.Contains(Overlay + "ItemAds/claimText: " + new ClaimLanguage().getText(), Shown(output));
        Assert.Contains(Overlay + "ItemAds/priceText: 5", output.ToString());

        PlayerRun.Run(output, "call " + Overlay + "ItemAds claimVideoReward");
        // The claim carries the reward and interval from the master ads entry.
        Assert.Equal(5, Sent("receive_view_ads_reward").GetSFSObject("reward").GetInt("d"));
        Assert.Equal(1, Sent("receive_view_ads_reward").GetInt("interval"));

        PlayerRun.Run(output, "< receive_view_ads_reward {\"time\":" + now + ",\"current\":" + now + "}", "wait 0.1");
        // With the claim time equal to now and an interval of one hour, the countdown starts just
        // under 60 minutes.
        Assert.Contains(Overlay + "ItemAds/claimText: 59m 59s", Shown(output));

        // A video watched for another placement claims no shop ad reward.
        PlayerRun.Run(output, "add HomeScene/Ads AdvertisingController", "wait 0.1", "call HomeScene/Ads showShopPlacement");
        // The shop placement's video adds no second claim.
        Assert.Single(GameServer.Received, r => r.Key == "receive_view_ads_reward");
    }

    [Fact]
    public void AnAcceptedFacebookEventOffersItsRewardAndTheClaimIsSent()
    {
        // The event reward amount comes from the battle constant and appears in the offered text.
        var output = PlayerRun.Home(MASTER + "\"battleconstant\":{\"FACEBOOK_EVENT_REWARD\":50}}");
        // State 1 means the event was accepted, so a claim dialog is offered.
        PlayerRun.Run(output, "add HomeScene/Diamond DiamondController", "< get_facebook_event {\"state\":1}", "wait 0.1");
        Assert.Contains("Your Reward for that is 50 diamonds", Shown(output));

        PlayerRun.Run(output, "call " + Overlay + "ClaimDiamond(Clone) claim", "wait 0.1");
        Assert.Equal("receive_fb_event_reward", GameServer.Received.Last().Key);
        // Claiming sends the request and closes the dialog.
        Assert.Null(GameObject.Find(Overlay + "ClaimDiamond(Clone)"));
    }

    [Fact]
    public void AnOpenFacebookEventInvitesOnTheWorldMapOnceAndCanBeIgnored()
    {
        var output = PlayerRun.Home();
        // State 0 leaves the event open, and the invite appears when the world map opens.
        PlayerRun.Run(output, "< get_facebook_event {\"state\":0}", "wait 0.1");
        ScreenManager.ShowWorldMapScene();
        PlayerRun.Run(output, "wait 0.5");
        // The tag is the login name P1 that PlayerRun.Home logs in with.
        Assert.Contains("Your player tag: P1", Shown(output));

        PlayerRun.Run(output, "call " + Overlay + "FBEventDialog(Clone) OnNeverShowAgain", "wait 0.1");
        // Ignoring tells the server, and a later request to show the dialog opens nothing.
        Assert.Equal("ignore_facebook_event", GameServer.Received.Last().Key);
        FacebookEventController.instance.showFacebookEventDialog();
        PlayerRun.Run(output, "wait 0.1");
        Assert.Null(Object.FindObjectOfType<FbEventDialog>());
    }

    [Fact]
    public void AJoinNoticeIsRelayedToTheClanThroughTheServerOnlyWithAClan()
    {
        var output = PlayerRun.Home();
        // With no clan tag set, nothing is sent.
        new JoinClanMessage().push();
        Assert.DoesNotContain(GameServer.Received, r => r.Key == "client_push_notification");

        // Gives the player clan tag C1 and name Ann.
        PlayerRun.Run(output, "vars {\"ts\":\"C1\",\"n\":\"Ann\"}");
        new JoinClanMessage().push();
        // The notification travels as a JSON string under m, with a clan filter and per-language
        // contents.
        var push = Sfs2X.Entities.Data.SFSObject.NewFromJsonData(Sent("client_push_notification").GetUtfString("m"));
        Assert.Equal("C1", push.GetSFSArray("filters").GetSFSObject(0).GetUtfString("value"));
        Assert.Equal("Ann just joined your clan!", push.GetSFSObject("contents").GetUtfString("en"));
    }

    /// <summary>
    /// Keeps the last code each callback received, so the test can read the outcome.
    /// </summary>
    class LinkCallback : OnReceiveCode, OnResultCode
    {
        public int received, result;
        public void OnReceiveCode(int r) { received = r; }
        public void OnResultCode(int r) { result = r; }
    }

    [Fact]
    public void ALinkCodeIsFetchedAndALinkReplyShowsItsOutcome()
    {
        var output = PlayerRun.Home();
        var callback = new LinkCallback();
        LinkDeviceController.instance.getLinkCode(callback);
        // Asking for a link code sends code type gc.
        Assert.Equal("gc", Sent("get_link_device_code").GetUtfString("code_type"));
        long now = GameUtils.getCurrentTimeJava();
        // The code expires ten minutes (600000 ms) after the server's current time.
        PlayerRun.Run(output, "< get_link_device_code {\"link_device_code\":\"AB12\",\"current\":" + now + ",\"expired_time\":" + (now + 600000) + "}", "wait 0.1");
        // A delivered code reports 1 to the receive callback and becomes the current link code.
        Assert.Equal(1, callback.received);
        Assert.Equal("AB12", LinkDeviceController.instance.currentCodeLink.codeLink);

        // The second send is dropped while the first still waits, so the last link request still
        // carries XY34.
        LinkDeviceController.instance.sendLinkCode(callback, "XY34");
        LinkDeviceController.instance.sendLinkCode(callback, "XY35");
        Assert.Equal("XY34", Sent("link_device").GetUtfString("link_device_code"));
        // Error code 3 reports 2 to the result callback and shows the wrong-code notice.
        PlayerRun.Run(output, "< link_device {\"errorCode\":3}", "wait 0.1");
        Assert.Equal(2, callback.result);
        Assert.Contains(new WrongLinkCodeNotificationAdapter().getText(), Shown(output));

        // With the callback removed, a success reply still shows the success note.
        LinkDeviceController.instance.removeSendLinkCallBack(callback);
        PlayerRun.Run(output, "< link_device {}", "wait 0.1");
        Assert.Contains(new NoteLinkSuccess().getText(), Shown(output));
    }

    [Fact]
    public void AFriendsInvitationCodeIsClaimedAndTheCodeRefreshed()
    {
        const string Dialog = Overlay + "InvitationPanel(Clone)";
        // Sets the inviting member reward and level constants read by the invitation dialog.
        var output = PlayerRun.Home(MASTER + "\"battleconstant\":{\"inviting member\":20,\"inviting level\":1}}");
        PlayerRun.Run(output, "add HomeScene/Diamond DiamondController");
        // Opening the dialog asks the server for the player's own code.
        var dialog = InvitationDialog.show(OverlayCanvasController.getIns().transform);
        Assert.Equal("get_promotion_code", GameServer.Received.Last().Key);
        // A receive_code_time of 0 leaves the claim button visible; the other tests use 5.
        PlayerRun.Run(output, "< get_promotion_code {\"promotion_code\":\"MINE1\",\"receive_code_time\":0,\"rewards\":[]}", "wait 0.1");
        Assert.Contains(Dialog + "/invitationCode: " + new InvitationCodeLanguage().getText() + "MINE1", Shown(output));
        Assert.True(dialog.go_BtnClaim.activeSelf);

        // The typed friend's code is sent and the claim button hides until the reply.
        PlayerRun.Run(output, "type " + Dialog + "/inputCode FRIEND9", "call " + Dialog + " onClickClaimButton");
        Assert.Equal("FRIEND9", Sent("claim_promotion_reward").GetUtfString("promotion_code"));
        Assert.False(dialog.go_BtnClaim.activeSelf);
        PlayerRun.Run(output, "< claim_promotion_reward {\"d\":20}", "wait 0.1");
        // A successful claim asks for the code again to refresh the dialog.
        Assert.Equal("get_promotion_code", GameServer.Received.Last().Key);
    }

    [Fact]
    public void AnInviteesRewardIsClaimedFromTheRewardTab()
    {
        var output = PlayerRun.Home();
        PlayerRun.Run(output, "add HomeScene/Diamond DiamondController");
        var dialog = InvitationDialog.show(OverlayCanvasController.getIns().transform);
        // One reward from Bob not yet received, shown in the reward tab.
        PlayerRun.Run(output, "< get_promotion_code {\"promotion_code\":\"MINE1\",\"receive_code_time\":5,\"rewards\":[{\"fromn\":\"Bob\",\"d\":10,\"received\":false}]}", "wait 0.1");
        dialog.onChangeTab(dialog.go_tab2);
        var row = dialog.rewardDialog.m_tableView.GetComponentInChildren<InvitationRewardItem>();
        Assert.Equal("Bob", row.userName.text);
        // The already-claimed marker is hidden while received is false.
        Assert.False(row.textReClaimed.gameObject.activeSelf);

        row.onClick();
        // The claim sends the row's reward object, keyed by the sender name.
        Assert.Equal("Bob", Sent("receive_promotion_reward").GetSFSObject("reward").GetUtfString("fromn"));
        PlayerRun.Run(output, "< receive_promotion_reward {}", "wait 0.1");
        // The reply marks the row as claimed.
        Assert.True(row.textReClaimed.gameObject.activeSelf);
    }

    [Fact]
    public void InvitationCodeErrorsAreShownAndOnlyAFriendsCodeIsSent()
    {
        const string Dialog = Overlay + "InvitationPanel(Clone)";
        var output = PlayerRun.Home();
        var dialog = InvitationDialog.show(OverlayCanvasController.getIns().transform);
        PlayerRun.Run(output, "< get_promotion_code {\"promotion_code\":\"MINE1\",\"receive_code_time\":5,\"rewards\":[]}", "wait 0.1");
        // An empty code and the player's own code are rejected locally with their notices, and no
        // claim is sent.
        PlayerRun.Run(output, "type " + Dialog + "/inputCode", "call " + Dialog + " onClickClaimButton");
        Assert.Contains(new EntryEmptyInvitationCodeNotificationAdapter().getText(), Shown(output));
        PlayerRun.Run(output, "type " + Dialog + "/inputCode MINE1", "call " + Dialog + " onClickClaimButton");
        Assert.Contains(new CannotEntryYourCodeNotificationAdapter().getText(), Shown(output));
        Assert.DoesNotContain(GameServer.Received, r => r.Key == "claim_promotion_reward");

        // Any other code is sent; error code 2 in the reply shows the wrong-code notice.
        PlayerRun.Run(output, "type " + Dialog + "/inputCode BAD", "call " + Dialog + " onClickClaimButton", "< claim_promotion_reward {\"errorCode\":2}", "wait 0.1");
        Assert.Contains(new WrongCodeInvitationNotificationAdapter().getText(), Shown(output));
    }

    [Fact]
    public void ASpecialOfferIsListedInTheShopAndItsPurchaseEndsUnpaid()
    {
        const string OFFER = "com.example.game.google.specialoffer1";
        var output = PlayerRun.Home(MASTER + "\"battleconstant\":{},\"ads\":{\"1\":{\"interval\":0}}," + Payment(OFFER, "4.99", "{\"diamond\":500}") + "}");
        // The single payment entry makes one shop item.
        Assert.Equal(1, new DiamondShopDialogAdapter().getItemCount());
        var item = ShopItem<SpecialPayItem>(SpecialPayItem.PREFAB_PATH + "1", OFFER);
        item.buyCustom();
        PlayerRun.Run(output, "wait 0.1");
        // The offer dialog shows the product's local price followed by x 6.
        Assert.Contains(Overlay + "SpecialOfferDialog(Clone)/text_note: Royal Pack worth " + item.product.localizedPriceString + " x 6", Shown(output));

        // Buying fails in the test store: nothing is sent, and the offer and its dialog stay.
        PlayerRun.Run(output, "call " + Overlay + "SpecialOfferDialog(Clone) buy", "wait 0.1");
        Assert.DoesNotContain(GameServer.Received, r => r.Key.StartsWith("pay_"));
        Assert.True(SpecialOfferController.instance.isShowSpecialOffer);
        Assert.NotNull(Object.FindObjectOfType<SpecialOfferDialog>());
    }

    [Fact]
    public void AdminPanelsSendTheirRequestsAndShowTheServersDebugInfo()
    {
        var output = PlayerRun.Home();
        PlayerRun.Run(output, "add HomeScene/Admin AdminObject", "wait 0.1");
        // The admin object hides itself for this player.
        Assert.False(GameObject.Find("HomeScene").transform.Find("Admin").gameObject.activeSelf);
        FacebookEventController.instance.showAdminDialog();
        // The two spaces between tags still yield exactly two players, as the count asserts.
        PlayerRun.Run(output, "type " + Overlay + "AdminSendPlayerTag(Clone)/input P2  P3", "call " + Overlay + "AdminSendPlayerTag(Clone) sendTag");
        Assert.Equal(2, Sent("check_accept_fb_event").GetSFSArray("player_list").Count);

        PlayerRun.Run(output, "add " + Overlay + "Hack GameHackDialog");
        // The hack dialog sends the typed text unchanged under m.
        PlayerRun.Run(output, "type " + Overlay + "Hack/messageInputField gold 100", "call " + Overlay + "Hack onSubmitButtonClicked");
        Assert.Equal("gold 100", Sent("hack_game").GetUtfString("m"));

        PlayerRun.Run(output, "add HomeScene/Debug DebugServerInfoTouch");
        // Eight touches send nothing; the ninth sends the debug request.
        for (int i = 0; i < 8; i++) PlayerRun.Run(output, "call HomeScene/Debug touch");
        Assert.DoesNotContain(GameServer.Received, r => r.Key == "debug_server_info");
        PlayerRun.Run(output, "call HomeScene/Debug touch", "< debug_server_info {\"zone\":\"Game\"}", "wait 0.1");
        // The reply's zone name shows in a message.
        Assert.Contains("/messageText: Game", Shown(output));
    }

    [Fact]
    public void LoginsAreCountedPerDayForTracking()
    {
        PlayerRun.Home();
        // The home login counts as the first login of the day.
        Assert.Equal(1, PreferenceManager.getCountLogin());
        PreferenceManager.saveCountLogin(12);
        // A tracking call on the same day adds one to the saved count, 12 to 13.
        new LoginTracking("quick").tracking();
        Assert.Equal(13, PreferenceManager.getCountLogin());
        // Day % 28 + 1 never equals the current day (for example 28 gives 1, 31 gives 4), so the
        // saved date is another day and the count restarts at 1.
        PreferenceManager.saveDateLogin(System.DateTime.Now.Day % 28 + 1);
        new LoginTracking("quick").tracking();
        Assert.Equal(1, PreferenceManager.getCountLogin());
    }
}
