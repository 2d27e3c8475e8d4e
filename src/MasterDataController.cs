/*
 * Turns the raw tables held by MasterData into typed dictionaries, each built on first read and
 * cached in a field of the current instance. reload replaces the instance, which drops every
 * cached view, so the next read rebuilds from the latest tables. table substitutes an empty object
 * for a missing table, so a view built before its table arrived is empty rather than failing, and
 * it stays empty until the next reload.
 */
using System.Collections.Generic;

using Sfs2X.Entities.Data;

/// <summary>
/// Typed views over the master data tables. The instance exists once master data has arrived and is
/// rebuilt whenever MasterData gets new tables; each view is built on first read.
/// </summary>
public class MasterDataController {
    /// <summary>
    /// Null until reload first runs, which MasterData.setMasterData does after storing a reply's
    /// tables.
    /// </summary>
    public static MasterDataController instance { get; private set; }

    public static void reload() {
        instance = new MasterDataController();
    }

    /// <summary>
    /// Several building types read tables under other names, e.g. MARKET_STALL uses goldmine,
    /// WARSHIP uses barrack and OBSERVATORY uses radar.
    /// </summary>
    static readonly Dictionary<BuildingType, MasterDataFiles> buildingFiles = new Dictionary<BuildingType, MasterDataFiles> {
        { BuildingType.HQ, MasterDataFiles.hq },
        { BuildingType.OBSERVATORY, MasterDataFiles.radar },
        { BuildingType.FORGE, MasterDataFiles.forge },
        { BuildingType.ACADEMY, MasterDataFiles.academy },
        { BuildingType.GUNSHIP, MasterDataFiles.gunship },
        { BuildingType.WARSHIP, MasterDataFiles.barrack },
        { BuildingType.MARKET_STALL, MasterDataFiles.goldmine },
        { BuildingType.WHEAT_FIELD, MasterDataFiles.wheatfield },
        { BuildingType.GOLD_STORAGE, MasterDataFiles.goldstorage },
        { BuildingType.FOOD_STORAGE, MasterDataFiles.foodstorage },
        { BuildingType.TOWER, MasterDataFiles.tower },
        { BuildingType.GATE, MasterDataFiles.gate },
        { BuildingType.COLOSSUS, MasterDataFiles.sculptor },
        { BuildingType.DEFCAMP, MasterDataFiles.defcamp },
    };

    /// <summary>
    /// Gate and tower are also in buildingFiles, so their rows are read both as buildings by level
    /// and as units by id.
    /// </summary>
    static readonly MasterDataFiles[] unitFiles = {
        MasterDataFiles.infantry, MasterDataFiles.supporter, MasterDataFiles.skirmisher, MasterDataFiles.cavalry,
        MasterDataFiles.gate, MasterDataFiles.tower
    };

    /// <summary>
    /// Sixteen tables, four item slots for each of infantry, cavalry, reaper and supporter; all are
    /// merged into one id-keyed dictionary.
    /// </summary>
    static readonly MasterDataFiles[] heroItemFiles = {
        MasterDataFiles.weapon_infantry, MasterDataFiles.accessory_infantry, MasterDataFiles.helmet_infantry, MasterDataFiles.armor_infantry,
        MasterDataFiles.weapon_cavalry, MasterDataFiles.accessory_cavalry, MasterDataFiles.helmet_cavalry, MasterDataFiles.armor_cavalry,
        MasterDataFiles.weapon_reaper, MasterDataFiles.accessory_reaper, MasterDataFiles.helmet_reaper, MasterDataFiles.armor_reaper,
        MasterDataFiles.weapon_supporter, MasterDataFiles.accessory_supporter, MasterDataFiles.helmet_supporter, MasterDataFiles.armor_supporter
    };

    /// <summary>
    /// Each field stays null until its property is first read, and is discarded with the instance
    /// on reload.
    /// </summary>
    Dictionary<BuildingType, Dictionary<int, MBuilding>> _buildingDatas;
    Dictionary<int, MUnit> _unitDatas;
    Dictionary<int, MHeroItem> _heroItemDatas;
    Dictionary<int, MSpell> _spellDatas;
    Dictionary<int, MRune> _runeDatas;
    Dictionary<int, MAchievement> _achievementDatas;
    Dictionary<string, MPayment> _paymentDatas;
    Dictionary<int, MCitizen> _citizenDatas;
    Dictionary<int, MVillage> _villageDatas;
    Dictionary<int, MTrainingPuzzle> _trainingPuzzelDatas;
    MBattleConstant _battleConstant;

    /// <summary> Type -> level -> row. </summary>
    public Dictionary<BuildingType, Dictionary<int, MBuilding>> buildingDatas {
        get {
            if (_buildingDatas == null) {
                _buildingDatas = new Dictionary<BuildingType, Dictionary<int, MBuilding>>();
                foreach (var kv in buildingFiles) {
                    var levels = new Dictionary<int, MBuilding>();
                    ISFSObject file = table(kv.Value);
                    // Row keys are not used here; each row is indexed by its own level field.
                    foreach (string key in file.GetKeys()) {
                        MBuilding mBuilding = new MBuilding(file.GetSFSObject(key));
                        // On a duplicate level the first row read wins and later ones are dropped,
                        // so this never throws on repeats.
                        if (!levels.ContainsKey(mBuilding.level)) {
                            levels.Add(mBuilding.level, mBuilding);
                        }
                    }
                    // Every type in buildingFiles gets an entry, empty if its table is missing.
                    _buildingDatas.Add(kv.Key, levels);
                }
            }
            return _buildingDatas;
        }
    }

    /// <summary> Unit id with level (type * 100 + level) -> row. </summary>
    public Dictionary<int, MUnit> unitDatas {
        get {
            if (_unitDatas == null) {
                _unitDatas = new Dictionary<int, MUnit>();
                foreach (MasterDataFiles f in unitFiles) {
                    ISFSObject file = table(f);
                    foreach (string key in file.GetKeys()) {
                        // Keys must parse as ints or int.Parse throws; the indexer lets a later
                        // table overwrite an earlier one with the same id, e.g. a key "305" in
                        // both infantry and tower keeps the tower row.
                        _unitDatas[int.Parse(key)] = new MUnit(file.GetSFSObject(key));
                    }
                }
            }
            return _unitDatas;
        }
    }

    public Dictionary<int, MHeroItem> heroItemDatas {
        get {
            if (_heroItemDatas == null) {
                _heroItemDatas = new Dictionary<int, MHeroItem>();
                foreach (MasterDataFiles f in heroItemFiles) {
                    MHeroItem.Utils.addRange(MHeroItem.Utils.toDic(table(f)), _heroItemDatas);
                }
            }
            return _heroItemDatas;
        }
    }

    /// <summary>
    /// These views build and cache in one expression with ??, leaving the row conversion to each
    /// row type's Utils.toDic.
    /// </summary>
    public Dictionary<int, MSpell> spellDatas { get { return _spellDatas ?? (_spellDatas = MSpell.Utils.toDic(table(MasterDataFiles.spell))); } }
    public Dictionary<int, MRune> runeDatas { get { return _runeDatas ?? (_runeDatas = MRune.Utils.toDic(table(MasterDataFiles.runelist))); } }
    public Dictionary<int, MAchievement> achievementDatas { get { return _achievementDatas ?? (_achievementDatas = MAchievement.Utils.toDic(table(MasterDataFiles.achievement))); } }
    /// <summary>
    /// Payment is the only view keyed by string rather than by parsed int.
    /// </summary>
    public Dictionary<string, MPayment> paymentDatas { get { return _paymentDatas ?? (_paymentDatas = MPayment.Utils.toDic(table(MasterDataFiles.payment))); } }
    public Dictionary<int, MCitizen> citizenDatas { get { return _citizenDatas ?? (_citizenDatas = MCitizen.Utils.toDic(table(MasterDataFiles.citizen))); } }

    /// <summary> Number of owned lands -> village row. </summary>
    public Dictionary<int, MVillage> villageDatas {
        get {
            if (_villageDatas == null) {
                _villageDatas = new Dictionary<int, MVillage>();
                ISFSObject file = table(MasterDataFiles.village);
                foreach (string key in file.GetKeys()) {
                    // Add throws on a repeated key, unlike the indexer in unitDatas; keys must
                    // parse as ints, e.g. "3" becomes 3.
                    _villageDatas.Add(int.Parse(key), new MVillage(file.GetSFSObject(key)));
                }
            }
            return _villageDatas;
        }
    }

    public Dictionary<int, MTrainingPuzzle> trainingPuzzelDatas {
        get {
            if (_trainingPuzzelDatas == null) {
                _trainingPuzzelDatas = new Dictionary<int, MTrainingPuzzle>();
                ISFSObject file = table(MasterDataFiles.trainingpuzzle);
                foreach (string key in file.GetKeys()) {
                    // Same pattern as villageDatas: int-parsed keys, and Add throws if two keys
                    // parse to one number.
                    _trainingPuzzelDatas.Add(int.Parse(key), new MTrainingPuzzle(file.GetSFSObject(key)));
                }
            }
            return _trainingPuzzelDatas;
        }
    }

    /// <summary>
    /// Built from the whole battleconstant table rather than from individual rows.
    /// </summary>
    public MBattleConstant battleConstant { get { return _battleConstant ?? (_battleConstant = new MBattleConstant(table(MasterDataFiles.battleconstant))); } }

    /// <summary> Translation key -> text in the player's language. </summary>
    public ISFSObject language { get { return table(MasterDataFiles.language); } }

    /// <summary>
    /// Shared by every view; a missing table becomes a new empty object and is reported as missing
    /// by MasterData each time it is looked up.
    /// </summary>
    static ISFSObject table(MasterDataFiles file) {
        return MasterData.getMasterData(file) ?? SFSObject.NewInstance();
    }
}
