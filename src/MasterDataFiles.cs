/// <summary>
/// Master data tables by the file name the server stores them under; ToString() is the name.
/// </summary>
public enum MasterDataFiles
{
    /// <summary>
    /// Member names must match the server's table keys exactly, because MasterData looks tables up
    /// by ToString(); renaming a member breaks its lookup.
    /// </summary>
    academy, achievement, ads, barrack, battleconstant, blackfortress, blackfortressarmydata, blackknight, blackportalarmy,
    /// <summary>
    /// bothq2 through bothq18 are seventeen separate tables, one per number.
    /// </summary>
    bothq2, bothq3, bothq4, bothq5, bothq6, bothq7, bothq8, bothq9, bothq10, bothq11, bothq12, bothq13, bothq14, bothq15, bothq16, bothq17, bothq18,
    buildlimit, campaignarmy1, campaignarmy2, campaignarmy3, campaignarmy4, campaignarmy5, campaignarmy6, campaignarmy7, campaignarmy8, campaignarmy9, campaignarmy10,
    campaignlist, campaignreward, cavalry, chest, chestreward, citizen, clanwar, clanwarlist, defcamp, defense_rewards, defgate, deftower, drterror, event_reward,
    /// <summary>
    /// goldmine is the table MasterDataController reads for market stalls, and radar the one for
    /// the observatory.
    /// </summary>
    foodstorage, forge, gate, gem, goldmine, goldstorage, gunship, hero, hq, infantry, invasion, language, materialarmy, materialnpc, notification, payment,
    puzzlelist, radar, runelist, sculptor, servermail, skill, skirmisher, spell, supporter, tower, trainingcamptips, trainingpuzzle, troopupgrade,
    unlockcloud, userlevel, vault, village, wheatfield,
    /// <summary>
    /// These sixteen names are the tables MasterDataController merges into heroItemDatas.
    /// </summary>
    weapon_infantry, accessory_infantry, helmet_infantry, armor_infantry, weapon_cavalry, accessory_cavalry, helmet_cavalry, armor_cavalry,
    weapon_reaper, accessory_reaper, helmet_reaper, armor_reaper, weapon_supporter, accessory_supporter, helmet_supporter, armor_supporter
}
