/// <summary>
/// Building id / 10: market stalls 21-24 are 2, food storages 501-504 are 50, warships 601-604 are 60.
/// </summary>
public enum BuildingType
{
    HQ = 1,
    MARKET_STALL = 2,
    GOLD_STORAGE = 3,
    WHEAT_FIELD = 4,
    GATE = 5,
    TOWER = 6,
    OBSERVATORY = 7,
    ACADEMY = 8,
    FORGE = 9,
    COLOSSUS = 10,
    GUNSHIP = 11,
    HERO_ALTAR = 13,
    DEFCAMP = 15,
    FOOD_STORAGE = 50,
    WARSHIP = 60
}
