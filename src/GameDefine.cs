/// <summary>
/// Wire keys shared by the legacy land and rune code. Each value is the key other classes read for
/// the same field (TorlaLia.SFSLand.DBLand, SFSRune.Params, MRune.Params).
/// </summary>
public class GameDefine {
    public class Land {
        public const string L_ID_INT = "i";
        public const string L_LV_INT = "lv";
        public const string L_NAME_STRING = "name";
        public const string L_CLOUD_ID_INT = "cloud_id";
        /// <summary> The lands object of "wg" and "cloudbuy", keyed by land id. </summary>
        public const string L_SFSARRAY = "lands";
    }

    public class Rune {
        public const string R_UUID_STRING = "rune_id";
        public const string R_UUID_STRINGARRAY = "rune_ids";
        public const string R_CLASS_INT = "rune_class";
        public const string R_TYPE_INT = "rune_type";
        public const string R_GEM_INT = "rune_gem";
        /// <summary> Gem chosen when a rune is created; the builder reads it back as rune_gem. </summary>
        public const string G_TYPE_INT = "rune_gem";
        public const string R_PERCENT_FLOAT = "rune_percent";
        public const string R_EXPIRE_TIME_LONG = "expire_time";
        public const string R_USE_COUNT_INT = "use_count";
        /// <summary> A player's rune map, keyed by rune id. </summary>
        public const string R_SFS_OBJECT = "runes";
        /// <summary> Read from the runelist master row. </summary>
        public const string R_RUNE_REUSE_COST = "reuse_cost";
    }
}
