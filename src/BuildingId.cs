/// <summary>
/// Building ids as the server stores them; the type is id / 10 (SFSBuilding.buildingType).
/// Units and spells are researched at the academy, runes at the two statues.
/// </summary>
public enum BuildingId
{
    TOWN_HALL = 11,
    IdWallSteal = 51,
    IdWallThorn = 52,
    IdWallMagic = 53,
    IdWallMiracle = 54,
    TOWER1 = 61,
    TOWER2 = 62,
    TOWER3 = 63,
    TOWER4 = 64,
    IdTowerCannon = TOWER1,
    IdTowerThunder = TOWER2,
    IdTowerBlizzard = TOWER3,
    IdTowerFire = TOWER4,
    ACADEMY = 81,
    IdBarrackReaper = ACADEMY,
    IdForge = 91,
    HERO_BUILDER = IdForge,
    DEF_COLOSSUS = 101,
    IdDefStatue = DEF_COLOSSUS,
    ARMORY = DEF_COLOSSUS,
    COLOSSUS = 102,
    IdNormalStatue = COLOSSUS,
    DEFCAMP1 = 152,
    DEFCAMP2 = 153,
    IdWarshipInfantry = 601,
    IdWarshipSkirmisher = 602,
    IdWarshipSupporter = 603,
    IdWarshipCavalry = 604
}
