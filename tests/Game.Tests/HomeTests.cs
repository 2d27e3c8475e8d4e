/*
 * Plays the home scene through PlayerRun scripts and checks the result. Lines starting with "<"
 * feed server messages in, "vars" sets player values, and taps, calls and waits drive the UI.
 * "show" writes object paths with their text into the returned StringWriter. Assertions then look
 * in that writer for requests the client sent, written with ">", and for shown text, or they read
 * state from the manager singletons. The static helpers build a starting home and hand back the
 * writer, so later Run calls append to the same log.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Home jobs beside the buildings: reinforcement, runes, shop, achievements, nickname, tutorial, news.</summary>
public class HomeTests
{
    /// <summary>
    /// Prefix of the paths that dialogs are created under, joined with each dialog clone's name.
    /// </summary>
    const string Overlay = "OverlayCanvas/";

    // A castle and the infantry warship 601 carrying unit 11 (10 aboard), with 3 of them lost.
    static StringWriter Fleet(string vars = "{\"g\":1000,\"gq\":1000,\"d\":100,\"xp\":10}")
    {
        // Master data sets the level table, build limits for buildings 11, 601 and 131, a level 1
        // barrack of capacity 10, and infantry 1101 at 20 gold and 10 seconds per unit; bg marks
        // unit 11 as used by warship 601.
        var output = PlayerRun.Home(
            "< get_master_data {\"userlevel\":{\"1\":{\"total_exp\":0},\"2\":{\"total_exp\":100}},\"battleconstant\":{},\"buildlimit\":{\"1\":{\"11\":1,\"601\":1,\"131\":1}},"
            + "\"barrack\":{\"1\":{\"lv\":1,\"capacity\":10}},\"infantry\":{\"1101\":{\"train_time\":10,\"train_cost\":20,\"unit_size\":1}}}",
            "< bg {\"buildings\":{\"11\":{\"bi\":11,\"bl\":1},\"601\":{\"bi\":601,\"bl\":1},\"131\":{\"bi\":131,\"bl\":1}},\"use\":{\"unitsuse\":{\"601\":11},\"herosuse\":{}},\"queues\":{}}",
            "< ug {\"units\":{\"11\":{\"uti\":11,\"uli\":1}}}");
        // The menu and name components are added by hand before any building is tapped; the
        // casualties message records 3 of unit 11 as lost.
        PlayerRun.Run(output, "add HomeScene/Menu MenuSelectedBuilding", "add HomeScene/Name SelectedBuildingName", "vars " + vars,
            "< casualties {\"inf_ca\":{\"11\":3},\"sup_ca\":{},\"ski_ca\":{},\"cav_ca\":{}}");
        return output;
    }

    [Fact]
    public void ReinforceALostUnitAtTheWarship()
    {
        var output = Fleet();
        // Ten aboard less the three lost leaves 7 in service.
        Assert.Equal(7, UnitManager.instance.getCurrentTotalUnitByUnitType(11));
        PlayerRun.Run(output, "tap HomeScene/buildingParentTransform/Warship_601", "tap HomeScene/Menu/myTransform/Button-Reinforce");
        var dialog = UnityEngine.Object.FindObjectOfType<ReinForceDialog>();
        // Switching to the infantry tab fills the list, and the short wait lets its items appear
        // before one is looked up.
        dialog.changeTap((int)ArmyType.Infantry);
        PlayerRun.Run(output, "wait 0.1");
        UnityEngine.Object.FindObjectOfType<ReinforceUnitItem>().addMoreReinforce();
        // One unit at the train_cost of 20 gold; uftl is 0 because no finish time is known yet.
        Assert.Contains("> update_reinforcement {\"army_type\":1,\"queue\":[{\"uti\":11,\"uftl\":0,\"train_time\":10}],\"gold\":-20}", output.ToString());
        // The reply sets the finish at 1700000010000, which is 10000 ms past current and matches
        // the unit's 10 second train_time, so the queue starts running.
        PlayerRun.Run(output, "< update_reinforcement {\"current\":1700000000000,\"inf\":[\"{\\\"uti\\\":11,\\\"uftl\\\":1700000010000}\"]}");
        Assert.True(dialog.reinforcement.isRunning);
        // One more, taken back off the queue: the price of all that is left counts it again.
        UnityEngine.Object.FindObjectOfType<ReinforceUnitItem>().addMoreReinforce();
        PlayerRun.Run(output, "wait 0.1");
        UnityEngine.Object.FindObjectsOfType<ReinForceItem>().Last().minusReinForce();
        // 40 is twice the train_cost of 20.
        Assert.Equal(40, dialog.unitPriceCaculator.getTotalGolds());
        // Eleven seconds pass the 10 second finish, so the unit returns: the lost count drops from
        // 3 to 2 and the number in service rises from 7 to 8.
        PlayerRun.Run(output, "wait 11");
        Assert.Contains("> casualties {\"inf_ca\":{\"11\":2}", output.ToString());
        Assert.Equal(8, UnitManager.instance.getCurrentTotalUnitByUnitType(11));

        // Short of gold, one unit is paid in diamonds; Reinforce All then charges the two left.
        output = Fleet("{\"g\":10,\"gq\":1000,\"d\":100,\"xp\":10}");
        PlayerRun.Run(output, "tap HomeScene/buildingParentTransform/Warship_601", "tap HomeScene/Menu/myTransform/Button-Reinforce");
        dialog = UnityEngine.Object.FindObjectOfType<ReinForceDialog>();
        dialog.changeTap((int)ArmyType.Infantry);
        PlayerRun.Run(output, "wait 0.1");
        // With 10 gold against a cost of 20, this add opens the SpendDiamondPanel rather than
        // queuing the unit for gold.
        UnityEngine.Object.FindObjectOfType<ReinforceUnitItem>().addMoreReinforce();
        // Confirming pays for that unit in diamonds, and gold is then raised to 1000 so the rest
        // can be paid in gold.
        PlayerRun.Run(output, "call " + Overlay + "SpendDiamondPanel(Clone) clickOn UpgradeButton", "vars {\"g\":1000}", "wait 0.1");
        dialog.reinforceAll();
        // The last update_reinforcement the server received is read, because output also holds the
        // earlier ones; -40 prices the two units at 20 gold each.
        Assert.EndsWith("\"gold\":-40}", Sfs2X.GameServer.Received.Last(r => r.Key == "update_reinforcement").Value.ToJson());
    }

    // A castle and both statues, an attack rune type and 9 red gems.
    static StringWriter Statues(string runes = "{}")
    {
        // Rune 7, Fury, costs 7 gems of type 101 and 60 seconds, and the player holds 9 of those
        // gems. The runes argument fills the owned runes, and runeGet's current of 1700000000000
        // is the base for the finish and expire times below.
        var output = PlayerRun.Home(
            "< get_master_data {\"userlevel\":{\"1\":{\"total_exp\":0},\"2\":{\"total_exp\":100}},\"battleconstant\":{},\"buildlimit\":{\"1\":{\"11\":1,\"101\":1,\"102\":1}},"
            + "\"sculptor\":{\"1\":{\"lv\":1,\"capacity\":3}},\"gem\":{\"101\":{\"build_time\":60,\"shape\":\"Round\",\"color\":\"Red\"}},"
            + "\"runelist\":{\"7\":{\"id\":7,\"reuse_cost\":5,\"rune_name\":\"Fury\",\"rune_class\":1,\"gem_type\":101,\"gem_cost\":7,\"build_time\":60,\"shape\":\"Round\",\"color\":\"Red\",\"unit_type\":[11]}}}",
            "< bg {\"buildings\":{\"11\":{\"bi\":11,\"bl\":1},\"101\":{\"bi\":101,\"bl\":1},\"102\":{\"bi\":102,\"bl\":1}},\"use\":{},\"queues\":{}}",
            "< runeGet {\"runes\":" + runes + ",\"current\":1700000000000}");
        // MidCamHomeScene is added alongside the menu and name components, and gem 101 is set to
        // 9.
        PlayerRun.Run(output, "add HomeScene/Menu MenuSelectedBuilding", "add HomeScene/Name SelectedBuildingName", "add HomeScene/MidCam MidCamHomeScene",
            "vars {\"g\":1000,\"gq\":1000,\"d\":100,\"xp\":10,\"gems\":{\"101\":9}}");
        return output;
    }

    [Fact]
    public void SummonARuneAtTheColossusDeploysItWhenDone()
    {
        // Gems drop to 6 between picking the rune and tapping create.
        var output = Statues();
        // The dialog's first list is the red runes', as the designer sets it; its rune 7 is picked, then created.
        PlayerRun.Run(output, "add Prefabs/Dialogs/RuneSummonDialog/RuneSummonDialog RuneSummonDialog", "add Prefabs/Dialogs/RuneSummonDialog/RuneSummonDialog/runeFilterBinders0 RuneFilterBinder runeColor=Red",
            "tap HomeScene/Colossus_102", "tap HomeScene/Menu/myTransform/Button-Summon-Normal", "wait 0.1", "show",
            "tap " + Overlay + "RuneSummonDialog(Clone)/runeFilterBinders0/runeListTransform/SummonRuneDialogItem(Clone)/runeButton", "vars {\"gems\":{\"101\":6}}",
            "tap " + Overlay + "RuneSummonDialog(Clone)/runeFilterBinders0/runeCreateDialogBinder/runeCreateButtonBinder", "show");
        // The picked rune's name appears in its list item.
        Assert.Contains("SummonRuneDialogItem(Clone)/canvasRuneBinder/runeNameText: Fury", output.ToString());
        // Six gems is below the gem_cost of 7, so only the not-enough-gems notice shows and no
        // runeCreate is sent.
        Assert.Contains(": " + new NotEnoughGemsNotifycationAdapter().getText(), output.ToString());
        Assert.DoesNotContain("> runeCreate", output.ToString());
        // Back at 9 gems, the same tap now sends the request.
        PlayerRun.Run(output, "vars {\"gems\":{\"101\":9}}", "tap " + Overlay + "RuneSummonDialog(Clone)/runeFilterBinders0/runeCreateDialogBinder/runeCreateButtonBinder");
        Assert.Contains("> runeCreate {\"rune_gem\":101,\"rune_type\":7,\"rune_class\":1}", output.ToString());
        // The finish at 1700000060000 is 60000 ms after current, matching the rune's 60 second
        // build_time; get_remain_time's request_id 102 names the colossus.
        PlayerRun.Run(output, "< runeCreate {\"queues\":{\"rune_id\":\"r1\",\"rune_class\":1,\"rune_type\":7,\"rune_gem\":101,\"rune_finishtime\":1700000060000}}",
            "< get_remain_time {\"remain_time\":60000,\"request_id\":\"102\"}");
        // The colossus stays in the summoning state until the rune is deployed.
        Assert.Equal(BuildingState.SummoningRune, HomeSceneController.instance.getById(102).buildingState);
        // Waiting past the 60 seconds makes the client ask to deploy at building 102, and the
        // reply's rune then counts on the statue.
        PlayerRun.Run(output, "wait 61", "< runeDeploy {\"queues\":{},\"current\":1700000060000,\"rune\":{\"rune_id\":\"r1\",\"rune_class\":1,\"rune_type\":7,\"rune_gem\":101,\"expire_time\":1700086400000}}", "wait 1", "show");
        Assert.Contains("> runeDeploy {\"bi\":102}", output.ToString());
        Assert.Contains("HomeScene/Colossus_102/textRuneCount: 1", output.ToString());
    }

    // The colossus summoning rune 7, its timer synced.
    static StringWriter Summoning()
    {
        // Reaches the state a finished create leaves, by feeding the two replies without going
        // through the dialog.
        var output = Statues();
        PlayerRun.Run(output, "< runeCreate {\"queues\":{\"rune_id\":\"r1\",\"rune_class\":1,\"rune_type\":7,\"rune_gem\":101,\"rune_finishtime\":1700000060000}}",
            "< get_remain_time {\"remain_time\":60000,\"request_id\":\"102\"}");
        return output;
    }

    [Fact]
    public void BoostOrCancelASummon()
    {
        var output = Summoning();
        // The instant panel's OK sends runeBoost for building 102, and the reply's rune is added
        // to the colossus count.
        PlayerRun.Run(output, "tap HomeScene/Colossus_102", "tap HomeScene/Menu/myTransform/Button-Build-Instant-Normal", "call " + Overlay + "InstantUpgradePanel(Clone) clickOn OkButton",
            "< runeBoost {\"queues\":{},\"current\":1700000000000,\"rune\":{\"rune_id\":\"r1\",\"rune_class\":1,\"rune_type\":7,\"rune_gem\":101,\"expire_time\":1700086400000}}", "wait 1", "show");
        Assert.Contains("> runeBoost {\"bi\":102", output.ToString());
        Assert.Contains("HomeScene/Colossus_102/textRuneCount: 1", output.ToString());

        output = Summoning();
        // Cancel is confirmed through the same instant panel, and the emptied queue in the reply
        // returns the colossus to Normal.
        PlayerRun.Run(output, "tap HomeScene/Colossus_102", "tap HomeScene/Menu/myTransform/Button-Cancel-Normal", "call " + Overlay + "InstantUpgradePanel(Clone) clickOn OkButton",
            "< runeCancel {\"queues\":{}}", "wait 1", "show");
        Assert.Contains("> runeCancel", output.ToString());
        Assert.Equal(BuildingState.Normal, HomeSceneController.instance.getById(102).buildingState);
    }

    // A rune slot of the colossus holding rune r1, shown as the statue prefab's slots show theirs.
    static void Placed(StringWriter output)
    {
        // The slot is parented under the colossus, so the taps below find it under
        // HomeScene/Colossus_102/slot.
        var go = new GameObject("slot");
        go.transform.SetParent(GameObject.Find("HomeScene/Colossus_102").transform);
        var slot = go.AddComponent<Rune>();
        // Reads r1 from the runes stored by the runeGet message, so Statues must be given r1
        // first.
        slot.setRuneData(102, RuntimeCenterData.myruneData.GetSFSObject("r1"));
        slot.loadRune();
        // The wait lets the loaded rune settle before it is tapped.
        PlayerRun.Run(output, "wait 0.5");
    }

    [Fact]
    public void ReclaimARuneOrReuseItOnceExpired()
    {
        // expire_time 1700086400000 is later than the runeGet current, so r1 is still active and
        // the menu offers Reclaim.
        var output = Statues("{\"r1\":{\"rune_id\":\"r1\",\"rune_class\":1,\"rune_type\":7,\"rune_gem\":101,\"expire_time\":1700086400000}}");
        Placed(output);
        PlayerRun.Run(output, "tap HomeScene/Colossus_102/slot/Rune", "tap HomeScene/Menu/myTransform/Button-Reclaim-Normal");
        // TwoButtonDialog is handed an object named OkButton, the same name the scripted clickOn
        // calls use to confirm.
        TwoButtonDialog.ins.clickOn(new GameObject("OkButton"));
        PlayerRun.Run(output, "wait 0.5", "show");
        Assert.Contains("> rune_remove {\"rune_id\":\"r1\"}", output.ToString());
        // Reclaiming takes the rune off the statue's count.
        Assert.Contains("HomeScene/Colossus_102/textRuneCount: 0", output.ToString());

        // Here expire_time 1690000000000 is before the current 1700000000000, so r1 has run out
        // and the menu offers the reuse button.
        output = Statues("{\"r1\":{\"rune_id\":\"r1\",\"rune_class\":1,\"rune_type\":7,\"rune_gem\":101,\"expire_time\":1690000000000}}");
        Placed(output);
        PlayerRun.Run(output, "tap HomeScene/Colossus_102/slot/Rune", "tap HomeScene/Menu/myTransform/Button-Boots-Normal", "call " + Overlay + "InstantUpgradePanel(Clone) clickOn OkButton",
            "< runeReuse {\"rune_id\":\"r1\",\"rune_class\":1,\"rune_type\":7,\"rune_gem\":101,\"current\":1700000000000,\"expire_time\":1700086400000}", "wait 0.5", "show");
        Assert.Contains("> runeReuse {\"rune_id\":\"r1\",\"rune_type\":7}", output.ToString());
        // A client_finish later than now shows that the reuse reply set r1 going again.
        Assert.True(RuntimeCenterData.myruneData.GetSFSObject("r1").GetLong("client_finish") > GameUtils.getCurrentTimeJava());
    }

    /// <summary>
    /// Product ids shared by the shop's payment master data and the pay_custom messages checked
    /// below.
    /// </summary>
    const string GoldPack = "com.example.game.diamond.gold.1";
    const string ShieldPack = "com.example.game.diamond.shield.1";

    // A castle and the shop's diamond products: a gold pack (10% of the storage) and a shield.
    static StringWriter Shop(string vars)
    {
        // The gold pack's rate of 10 is the share of gold storage it grants; the shield's price is
        // 30.
        var output = PlayerRun.Home(
            "< get_master_data {\"userlevel\":{\"1\":{\"total_exp\":0},\"2\":{\"total_exp\":100}},\"battleconstant\":{},\"ads\":{\"1\":{\"interval\":0}},\"payment\":{"
            + "\"1\":{\"id\":\"" + GoldPack + "\",\"name\":\"Gold pack\",\"price\":0,\"data\":{\"rate\":10},\"act\":1},"
            + "\"2\":{\"id\":\"" + ShieldPack + "\",\"name\":\"Shield 1 day\",\"price\":30,\"data\":{\"d\":30},\"act\":1}}}");
        PlayerRun.Run(output, "add HomeScene/Gold GoldController", "add HomeScene/Diamond DiamondController", "vars " + vars);
        // The item prefab of the shop's first gold pack, its waiting overlay made only while it buys.
        Resources.Load<GameObject>("Prefabs/Dialogs/ShopDialog/Item_New_Shop/ItemResource/ItemGold/ItemGold1").AddComponent<ResourcePayItem>().waitingPanel = null;
        Resources.Load<GameObject>("Prefabs/Dialogs/ShopDialog/Item_New_Shop/ItemShield/ItemShield1").AddComponent<ShieldPayItem>().waitingPanel = null;
        return output;
    }

    [Fact]
    public void BuyGoldWithDiamondsInTheShop()
    {
        // A storage (gq) of 10000 makes the pack worth 1000 gold, 10 percent of it; the player
        // holds 100 gold and 500 diamonds.
        var output = Shop("{\"g\":100,\"gq\":10000,\"d\":500,\"xp\":10}");
        ShopDialog.getIns().show(OverlayCanvasController.getIns().transform, ShopDialog.TypeShop.Resource);
        PlayerRun.Run(output, "wait 0.5", "show", "tap " + Overlay + "ShopDialog(Clone)/resourcePanel/content/ItemGold1(Clone)", "call " + Overlay + "InstantUpgradePanel(Clone) clickOn OkButton",
            "< pay_custom {\"id\":\"" + GoldPack + "\"}");
        // Buying spawns the flying gold effect.
        Assert.NotEmpty(UnityEngine.Object.FindObjectsOfType<FlyableGold>());
        // The balances are set to 100 plus 1000 gold and 500 less 10 diamonds.
        PlayerRun.Run(output, "vars {\"g\":1100,\"d\":490}", "wait 2", "show");
        Assert.Contains(Overlay + "ShopDialog(Clone)/resourcePanel/content/ItemGold1(Clone)/valueText: 1,000", output.ToString());
        // The request carries both sides of the trade: 10 diamonds spent and 1000 gold gained.
        Assert.Contains("> pay_custom {\"data\":{\"d\":-10,\"g\":1000},\"id\":\"" + GoldPack + "\"}", output.ToString());
        Assert.Contains("HomeScene/Gold/text: 1,100", output.ToString());
    }

    // The achievement 11 of three tiers (5, 10, 20 to reach).
    const string Warchest = "< get_master_data {\"userlevel\":{\"1\":{\"total_exp\":0},\"2\":{\"total_exp\":100}},\"battleconstant\":{},"
        + "\"achievement\":{\"11\":{\"id\":11,\"name\":\"Warchest\",\"desc\":[\"a\",\"b\",\"c\"],\"complete\":[5,10,20],\"reward\":[10,20,30]}}}";

    [Fact]
    public void ClaimAnAchievementAndSeeItsNotice()
    {
        // aindex 1 points at the second tier, whose target is 10, and a reward of 10 is waiting to
        // be claimed.
        var output = PlayerRun.Home(Warchest,
            "< ag {\"achievements\":{\"11\":{\"i\":11,\"currenttotal\":6,\"aindex\":1,\"reward\":10}}}");
        PlayerRun.Run(output, "add HomeScene/Diamond DiamondController", "add HomeScene/Effects AchievementNotificationBehaviour", "vars {\"d\":100}");
        // clickOnUI goes by the name of the object it is given; ArchivementButton opens the
        // achievement dialog.
        HomeSceneController.instance.clickOnUI(new GameObject("ArchivementButton"));
        // The claim's reply clears the reward to 0 and grants d 10, taking diamonds from 100 to
        // 110.
        PlayerRun.Run(output, "call " + Overlay + "AchievementDialog(Clone)/content/AchievementItem(Clone) claimReward",
            "< arewardreceive {\"i\":11,\"currenttotal\":6,\"aindex\":1,\"reward\":0,\"d\":10}", "vars {\"d\":110}");
        Assert.Equal(0, SmartFoxConnection.getIns().userAchievementMap[11].achievement.GetInt("reward"));
        // anotify reports the second tier reached, which plays the achievement effect under the
        // achievement's name.
        PlayerRun.Run(output, "< anotify {\"i\":11,\"currenttotal\":10,\"aindex\":2,\"reward\":20}", "wait 0.5", "show");
        // The row shows the earlier total, 6, against the second tier's target of 10.
        Assert.Contains(Overlay + "AchievementDialog(Clone)/content/AchievementItem(Clone)/progressText: 6/10", output.ToString());
        Assert.Contains("> arewardreceive {\"i\":11}", output.ToString());
        Assert.Contains("HomeScene/Effects/EffectAchievement(Clone)/nameText: Warchest", output.ToString());

        // Every tier done: the dialog's row shows it finished.
        output = PlayerRun.Home(Warchest, "< ag {\"achievements\":{\"11\":{\"i\":11,\"currenttotal\":20,\"aindex\":3,\"reward\":0}}}");
        HomeSceneController.instance.clickOnUI(new GameObject("ArchivementButton"));
        PlayerRun.Run(output, "wait 0.1", "show");
        // aindex 3 is past the last of the three tiers, indices 0 to 2, so the row reads
        // Completed!.
        Assert.Contains(Overlay + "AchievementDialog(Clone)/content/AchievementItem(Clone)/missionText: Completed!", output.ToString());
    }

    [Fact]
    public void ANewPlayerChoosesANickname()
    {
        var output = PlayerRun.Home();
        // The nickname is emptied before NicknameController is added; the dialog is then reached
        // through ChangeNameDialog.getIns.
        PlayerRun.Run(output, "vars {\"n\":\"\"}", "add HomeScene/Nick NicknameController");
        var dialog = ChangeNameDialog.getIns();
        PlayerRun.Run(output, "type " + Overlay + "ChangeNameDialog/nickNameChange Warrior", "call " + Overlay + "ChangeNameDialog changeName", "show");
        // Warrior is refused with the cannot-use notice.
        Assert.Contains(new CanNotUseThisNameNotifycationAdapter().getText(), output.ToString());
        // Arthur is typed with an extra space in front, and the request is checked for plain
        // Arthur.
        PlayerRun.Run(output, "type " + Overlay + "ChangeNameDialog/nickNameChange  Arthur", "call " + Overlay + "ChangeNameDialog changeName", "vars {\"n\":\"Arthur\"}", "wait 1", "show");
        Assert.Contains("> change_nick_name {\"n\":\"Arthur\"}", output.ToString());
        Assert.Contains("HomeScene/Nick/nicknameText: Arthur", output.ToString());
        Assert.Contains(new WelcomeNotifycationAdapter("Arthur").getText(), output.ToString());
        // == null is used because Unity's overloaded equality makes a destroyed object compare
        // equal to null, which Assert.Null would not detect.
        Assert.True(dialog == null);
    }

    [Fact]
    public void TheNewsPopsUpOnEnteringHome()
    {
        // A news notification of version 3 with a from and to range.
        string news = "< get_master_data {\"userlevel\":{\"1\":{\"total_exp\":0},\"2\":{\"total_exp\":100}},\"battleconstant\":{},"
            + "\"notification\":{\"1\":{\"version\":3,\"from\":1690000000000,\"to\":1710000000000}}}";
        PlayerRun.Home(news, "vars {\"n\":\"Warrior\"}");
        // The paths of all objects are joined, so the NewsDialog clone is found wherever it sits.
        Assert.Contains(Overlay + "NewsDialog(Clone)", string.Join("\n", Engine.AllObjects.Select(o => Engine.PathOf(o.transform))));
        // Showing the news records version 3 as seen.
        Assert.Equal(3, PreferenceManager.getViewSystemNews());
    }

    [Fact]
    public void TheTutorialLeadsANewPlayerToBuildTheFirstWarship()
    {
        // Warship 601 starts at level 0, and barrack level 1 costs 50 gold and 60 seconds and
        // gives 5 xp.
        var output = PlayerRun.Home(
            "< get_master_data {\"userlevel\":{\"1\":{\"total_exp\":0},\"2\":{\"total_exp\":100}},\"battleconstant\":{},\"buildlimit\":{\"1\":{\"11\":1,\"601\":1,\"131\":1}},"
            + "\"barrack\":{\"1\":{\"lv\":1,\"capacity\":10,\"hq_req\":1,\"lv_user_req\":1,\"gold_cost\":50,\"build_time\":60,\"xp\":5}},\"infantry\":{\"1101\":{\"train_time\":10,\"train_cost\":20,\"unit_size\":1}}}",
            "< bg {\"buildings\":{\"11\":{\"bi\":11,\"bl\":1},\"601\":{\"bi\":601,\"bl\":0}},\"use\":{\"unitsuse\":{},\"herosuse\":{}},\"queues\":{}}",
            "< ug {\"units\":{\"11\":{\"uti\":11,\"uli\":1}}}");
        // The intro story (a conversation prefab whose SayingController_S3 ends it) hands over to the warship build.
        PlayerRun.Run(output, "vars {\"g\":1000,\"gq\":1000,\"d\":100,\"xp\":10}", "add HomeScene/Level LevelController", "add " + Overlay + "story SayingController_S3", "wait 0.1");
        // After the story, the tutorial waits for a tap on the infantry warship.
        Assert.Equal(TutController.f_learnUpgrade_fClickInfantryWarship_toUpgrade, TutController.ins().tutorialId);
        PlayerRun.Run(output, "tap HomeScene/buildingParentTransform/Warship_601");
        // That tap moves the tutorial on to waiting for the upgrade button.
        Assert.Equal(TutController.f_learnUpgrade_fClickButtonUpgrade, TutController.ins().tutorialId);
        // bu starts the build, and bf finishes it at level 1 with 5 xp.
        PlayerRun.Run(output, "call " + Overlay + "BuildingUpgradePanel(Clone) clickOn UpgradeButton", "< bu {\"bi\":601,\"queues\":{\"bi\":601,\"ft\":1700000060000}}",
            "< bf {\"bi\":601,\"bl\":1,\"xp\":5,\"queues\":{}}", "wait 1");
        Assert.Contains("> bu {\"bi\":601}", output.ToString());
        Assert.Contains("> casualties {\"inf_ca\":{\"11\":5}", output.ToString());
    }

    [Fact]
    public void BuyAShieldWithDiamondsOrGoToTheDiamondTab()
    {
        // Path of the first shield item in the shop's shield panel.
        const string Shield = Overlay + "ShopDialog(Clone)/shieldPanel/content/ItemShield1(Clone)";
        // 100 diamonds covers the shield's price of 30.
        var output = Shop("{\"d\":100,\"xp\":10}");
        ShopDialog.getIns().show(OverlayCanvasController.getIns().transform, ShopDialog.TypeShop.Shield);
        PlayerRun.Run(output, "wait 0.5", "show", "tap " + Shield,
            "call " + Overlay + "InstantUpgradePanel(Clone) clickOn OkButton", "< pay_custom {\"id\":\"" + ShieldPack + "\"}", "vars {\"d\":70}", "wait 0.5", "show");
        // After the purchase, diamonds are set to 70, that is 100 less 30.
        Assert.Contains(Shield + "/nameText: Shield 1 day", output.ToString());
        Assert.Contains("> pay_custom {\"id\":\"" + ShieldPack + "\"}", output.ToString());
        // With 70 diamonds left, the price is drawn in white.
        Assert.Contains(Shield + "/priceText: <color=white>30</color>", output.ToString());

        // At 10 diamonds, below 30, the OK sends nothing, shows the not-enough-diamond notice and
        // switches the shop to its diamond panel.
        output = Shop("{\"d\":10,\"xp\":10}");
        ShopDialog.getIns().show(OverlayCanvasController.getIns().transform, ShopDialog.TypeShop.Shield);
        PlayerRun.Run(output, "wait 0.5", "tap " + Shield, "call " + Overlay + "InstantUpgradePanel(Clone) clickOn OkButton", "show");
        Assert.DoesNotContain("> pay_custom", output.ToString());
        Assert.Contains(new NotEnoughDiamondNotifycationAdapter().getText(), output.ToString());
        Assert.IsType<ShopDiamondDialog>(ShopDialog.getIns().currentPanel);
    }

    [Fact]
    public void ReinforceAllLossesFromTheHudWithGoldOrInstantly()
    {
        var output = Fleet();
        // ReinforceButton is added to a HUD object and clicked through onClick; reinforceByGold
        // queues every loss.
        PlayerRun.Run(output, "add HomeScene/ReinforceAll ReinforceButton", "call HomeScene/ReinforceAll onClick", "show", "call " + Overlay + "ReinforceAllDialog(Clone) reinforceByGold", "wait 0.1");
        // Three losses at 20 gold each make 60.
        Assert.Contains(Overlay + "ReinforceAllDialog(Clone)/gold_text: 60", output.ToString());
        Assert.Equal(3, ReinforcementController.instance.reinforceList.countUnitInQueue(11));

        output = Fleet();
        // Paying in diamonds instead of gold skips the queue.
        PlayerRun.Run(output, "add HomeScene/ReinforceAll ReinforceButton", "call HomeScene/ReinforceAll onClick", "call " + Overlay + "ReinforceAllDialog(Clone) reinforceByDiamond", "wait 0.1");
        // All three come back at once: no losses are left and 10 are in service.
        Assert.Contains("> casualties {\"inf_ca\":{\"11\":0}", output.ToString());
        Assert.Equal(10, UnitManager.instance.getCurrentTotalUnitByUnitType(11));
    }

    [Fact]
    public void BoostTheRunningReinforcementOrReinforceAtOnceWithEndlessReserves()
    {
        var output = Fleet();
        // This casualties message also carries a running infantry unit that finishes at
        // 1700003600000, which is 3600000 ms after current, so the boost button has a queue to
        // speed up.
        PlayerRun.Run(output, "add HomeScene/Boost BoostReinforceButton",
            "< casualties {\"inf_ca\":{\"11\":3},\"sup_ca\":{},\"ski_ca\":{},\"cav_ca\":{},\"current\":1700000000000,\"inf\":[\"{\\\"uti\\\":11,\\\"uftl\\\":1700003600000}\"],\"sup\":[],\"ski\":[],\"cav\":[]}", "wait 0.1",
            "call HomeScene/Boost onClick", "call " + Overlay + "InstantUpgradePanel(Clone) clickOn OkButton", "wait 0.1");
        // The boost sends an empty queue with 0 gold and a negative diamond amount, whose size is
        // not checked.
        Assert.Contains("> update_reinforcement {\"army_type\":1,\"queue\":[],\"gold\":0,\"diamond\":-", output.ToString());
        Assert.False(ReinforcementController.instance.reinforceList.infantry.isRunning);
        // The boosted unit returns, taking the count from 7 to 8.
        Assert.Equal(8, UnitManager.instance.getCurrentTotalUnitByUnitType(11));

        // The reinforcement var is set to 1800000000000 here.
        output = Fleet("{\"g\":1000,\"gq\":1000,\"d\":100,\"xp\":10,\"reinforcement\":1800000000000.0}");
        PlayerRun.Run(output, "tap HomeScene/buildingParentTransform/Warship_601", "tap HomeScene/Menu/myTransform/Button-Reinforce");
        UnityEngine.Object.FindObjectOfType<ReinForceDialog>().changeTap((int)ArmyType.Infantry);
        PlayerRun.Run(output, "wait 0.1");
        UnityEngine.Object.FindObjectOfType<ReinforceUnitItem>().addMoreReinforce();
        // Adding a unit still charges 20 gold but sends an empty queue, and the unit is back in
        // service at once, taking the count from 7 to 8.
        Assert.Contains("> update_reinforcement {\"army_type\":1,\"queue\":[],\"gold\":-20}", output.ToString());
        Assert.Equal(8, UnitManager.instance.getCurrentTotalUnitByUnitType(11));
    }

    [Fact]
    public void PutADefenceRuneOnATower()
    {
        // Rune 8, Wall, is class 2 with unit_type 61, matching tower 61; r2 is owned but not
        // placed on any unit.
        var output = PlayerRun.Home(
            "< get_master_data {\"userlevel\":{\"1\":{\"total_exp\":0},\"2\":{\"total_exp\":100}},\"battleconstant\":{},\"buildlimit\":{\"1\":{\"11\":1,\"61\":1,\"101\":1}},"
            + "\"tower\":{\"6101\":{\"ranged_atk\":5,\"radius\":3}},\"sculptor\":{\"1\":{\"lv\":1,\"capacity\":3}},\"gem\":{\"101\":{\"build_time\":60,\"shape\":\"Round\",\"color\":\"Red\"}},"
            + "\"runelist\":{\"8\":{\"id\":8,\"rune_name\":\"Wall\",\"rune_class\":2,\"gem_type\":101,\"gem_cost\":7,\"build_time\":60,\"shape\":\"Round\",\"color\":\"Red\",\"unit_type\":[61]}}}",
            "< bg {\"buildings\":{\"11\":{\"bi\":11,\"bl\":1},\"61\":{\"bi\":61,\"bl\":1},\"101\":{\"bi\":101,\"bl\":1}},\"use\":{},\"queues\":{}}",
            "< runeGet {\"runes\":{\"r2\":{\"rune_id\":\"r2\",\"rune_class\":2,\"rune_type\":8,\"rune_gem\":101,\"expire_time\":1700086400000}},\"current\":1700000000000}");
        PlayerRun.Run(output, "add HomeScene/Menu MenuSelectedBuilding", "add HomeScene/Name SelectedBuildingName",
            "tap HomeScene/buildingParentTransform/Tower_61", "tap HomeScene/Menu/myTransform/Button-Defence-Normal");
        // The first tower item in the defence dialog opened from tower 61.
        var tower = UnityEngine.Object.FindObjectsOfType<TowerItem>()[0];
        // Closing the info dialog with btnBack is what sends the tower's rune list, so listRuneId
        // is changed between opening and closing it.
        tower.btnInfo.onClick.Invoke();
        tower.listRuneId.Add("r2"); // what dropping the rune on the tower's slot does (TowerRuneDialog.pushRuneList)
        UnityEngine.Object.FindObjectOfType<TowerInfoDialog>().btnBack.onClick.Invoke();
        // Before the reply arrives, r2 still counts as available.
        Assert.Equal(1, RuneManager.getAvailRunes(RuneClass.Defense));
        PlayerRun.Run(output, "< unit_add_rune {\"rune_class\":2,\"runes\":{\"r2\":{\"rune_id\":\"r2\",\"rune_class\":2,\"rune_type\":8,\"rune_gem\":101,\"expire_time\":1700086400000,\"uti\":61}}}", "wait 0.1");
        Assert.Contains("> unit_add_rune {\"rune_ids\":[\"r2\"],\"uti\":61,\"rune_class\":2}", output.ToString());
        // The reply assigns r2 to unit 61, so no defence rune is free and the tower holds one.
        Assert.Equal(0, RuneManager.getAvailRunes(RuneClass.Defense));
        Assert.Equal(1, RuneManager.getRunesByUnit(61, RuneClass.Defense).Count);
        // The details opened once unchanged, then again to take the rune off: the tower is sent without it.
        tower.btnInfo.onClick.Invoke();
        UnityEngine.Object.FindObjectOfType<TowerInfoDialog>().btnBack.onClick.Invoke();
        tower.btnInfo.onClick.Invoke();
        tower.listRuneId.Remove("r2"); // what pulling the rune off the slot does (TowerRuneDialog.pullRuneList)
        UnityEngine.Object.FindObjectOfType<TowerInfoDialog>().btnBack.onClick.Invoke();
        // The empty rune_ids list is what removes r2 from the tower.
        Assert.Contains("> unit_add_rune {\"rune_ids\":[],\"uti\":61,\"rune_class\":2}", output.ToString());
    }
}
