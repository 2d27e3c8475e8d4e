/*
 * Static get and save pairs over PlayerPrefs, each keyed by one of the constants below. Every save
 * goes through setInt or setString. When a key is absent, the getters return a default: an empty
 * string, 0, the system language, 1 for the warning value, or "{}" for the JSON values. A few
 * savers append to the stored string instead of replacing it.
 */
using UnityEngine;

/// <summary>
/// Device-local settings kept in PlayerPrefs. A fresh install has no player tag, user id or third
/// party id, so the next login starts a new account.
/// </summary>
public class PreferenceManager {
    /// <summary>
    /// These strings are the stored PlayerPrefs keys, so renaming one makes existing installs lose
    /// the value saved under the old name.
    /// </summary>
    const string LANGUAGE = "language";
    const string LOGIN_TYPE = "login_type";
    const string PLAYER_TAG = "player_tag";
    const string USER_ID = "user_id";
    const string THIRD_PARTY_ID = "third_party_id";
    const string COUNT_LOGIN = "count_login";
    const string DATE_LOGIN = "date_login";
    const string VIEW_ADS_COUNT = "view_ads_count";
    const string VIEW_ADS_DATE = "view_ads_date";
    const string HISTORY_LEVEL = "history_level";
    const string TUTORIAL_STEP = "tutorial_step";
    const string TUTORIAL_4_LAND = "tutorial_4_land";
    const string VIEW_SYSTEM_NEWS = "view_system_news";
    const string LAND_ID_WIN = "land_id_win";
    const string LAND_IDS_WIN = "land_ids_win";
    const string REPLAY = "replay";
    const string GOOGLE_INAPP = "google_inapp";
    const string WARNING = "warning";

    #region Account
    /// <summary>
    /// The saved int is cast back to SystemLanguage, so callers save (int) of a SystemLanguage
    /// value. With nothing saved, the device's system language is returned.
    /// </summary>
    public static SystemLanguage getLanguage() { return (SystemLanguage)PlayerPrefs.GetInt(LANGUAGE, (int)Application.systemLanguage); }
    public static void saveLanguage(int language) { setInt(LANGUAGE, language); }

    public static string getLoginType() { return PlayerPrefs.GetString(LOGIN_TYPE, string.Empty); }
    public static void saveLoginType(string loginType) { setString(LOGIN_TYPE, loginType); }

    /// <summary>
    /// An empty string means no player tag is stored on this device.
    /// </summary>
    public static string getPlayerTag() { return PlayerPrefs.GetString(PLAYER_TAG, string.Empty); }
    public static void savePlayerTag(string playerTag) { setString(PLAYER_TAG, playerTag); }

    public static string getUserId() { return PlayerPrefs.GetString(USER_ID, string.Empty); }
    public static void saveUserId(string userId) { setString(USER_ID, userId); }

    public static string getThirdPartyId() { return PlayerPrefs.GetString(THIRD_PARTY_ID, string.Empty); }
    public static void saveThirdPartyId(string thirdPartyId) { setString(THIRD_PARTY_ID, thirdPartyId); }

    /// <summary>
    /// Forgets the stored account so the next start logs in as someone new; device settings stay.
    /// </summary>
    public static void clearOldUserData() {
        PlayerPrefs.DeleteKey(LOGIN_TYPE);
        PlayerPrefs.DeleteKey(PLAYER_TAG);
        PlayerPrefs.DeleteKey(USER_ID);
        PlayerPrefs.DeleteKey(THIRD_PARTY_ID);
        // The four DeleteKey calls bypass setString, so this single Save writes the deletions out.
        PlayerPrefs.Save();
    }
    #endregion

    #region Tracking
    /// <summary>
    /// These counters and day values are stored exactly as given and read back as 0 when never
    /// saved.
    /// </summary>
    public static int getCountLogin() { return PlayerPrefs.GetInt(COUNT_LOGIN, 0); }
    public static void saveCountLogin(int count) { setInt(COUNT_LOGIN, count); }
    public static int getDateLogin() { return PlayerPrefs.GetInt(DATE_LOGIN, 0); }
    public static void saveDateLogin(int day) { setInt(DATE_LOGIN, day); }
    public static int getViewAdsCount() { return PlayerPrefs.GetInt(VIEW_ADS_COUNT, 0); }
    public static void saveViewAdsCount(int count) { setInt(VIEW_ADS_COUNT, count); }
    public static int getViewAdsDate() { return PlayerPrefs.GetInt(VIEW_ADS_DATE, 0); }
    public static void saveViewAdsDate(int day) { setInt(VIEW_ADS_DATE, day); }
    /// <summary> JSON object of level -> time reached. </summary>
    public static string getHistoryLevel() { return PlayerPrefs.GetString(HISTORY_LEVEL, "{}"); }
    /// <summary>
    /// Replaces the whole JSON string, so any level left out of history is dropped from storage.
    /// </summary>
    public static void saveHistoryLevel(string history) { setString(HISTORY_LEVEL, history); }
    #endregion

    #region Tutorial
    public static int getTutorialStep() { return PlayerPrefs.GetInt(TUTORIAL_STEP, 0); }
    public static void saveTutorialStep(int step) { setInt(TUTORIAL_STEP, step); }
    /// <summary>
    /// Deleting the key has the same effect as saving 0 for readers, because getTutorialStep
    /// defaults to 0.
    /// </summary>
    public static void clearTutorialStep() { PlayerPrefs.DeleteKey(TUTORIAL_STEP); PlayerPrefs.Save(); }

    /// <summary> "landID_position," entries, e.g. "7_2,12_5,". </summary>
    public static string getTutorial4Land() { return PlayerPrefs.GetString(TUTORIAL_4_LAND, string.Empty); }
    public static void saveTutorial4Land(string value) { setString(TUTORIAL_4_LAND, value); }
    /// <summary>
    /// Appends one entry and a trailing comma: with "3_1," stored, (4, 0) gives "3_1,4_0,". Nothing
    /// checks for duplicates, so saving the same pair twice stores it twice.
    /// </summary>
    public static void saveTutorial4Land(int landID, int position) { saveTutorial4Land(getTutorial4Land() + landID + "_" + position + ","); }

    public static int getViewSystemNews() { return PlayerPrefs.GetInt(VIEW_SYSTEM_NEWS, 0); }
    public static void saveViewSystemNews(int version) { setInt(VIEW_SYSTEM_NEWS, version); }

    /// <summary>
    /// Unlike the other ints, this defaults to 1, so a device with nothing saved reads it as 1.
    /// </summary>
    public static int getWarning() { return PlayerPrefs.GetInt(WARNING, 1); }
    public static void saveWarning(int warning) { setInt(WARNING, warning); }
    #endregion

    #region Battle
    /// <summary> The land won last, 0 when none waits for its notice. </summary>
    public static int getLandIdWin() { return PlayerPrefs.GetInt(LAND_ID_WIN, 0); }
    public static void saveLandIdWin(int landId) { setInt(LAND_ID_WIN, landId); }

    /// <summary> Comma-separated ids of lands whose capture firework has played. </summary>
    public static string getLandIdsWin() { return PlayerPrefs.GetString(LAND_IDS_WIN, string.Empty); }
    /// <summary>
    /// Appends the id and a comma: "5," then 9 gives "5,9,". Duplicates are not filtered, and
    /// splitting the string on commas yields an empty last entry.
    /// </summary>
    public static void saveLandIdsWin(int landId) { setString(LAND_IDS_WIN, getLandIdsWin() + landId + ","); }

    /// <summary>
    /// Returns an empty JSON object when no replay is stored.
    /// </summary>
    public static string getReplay() { return PlayerPrefs.GetString(REPLAY, "{}"); }
    #endregion

    #region Payment
    /// <summary>
    /// Empty when nothing is stored; saveGoogleInappToLocal overwrites the previous JSON each time.
    /// </summary>
    public static string getGoogleInAppFromLocal() { return PlayerPrefs.GetString(GOOGLE_INAPP, string.Empty); }
    public static void saveGoogleInappToLocal(string json) { setString(GOOGLE_INAPP, json); }
    #endregion

    /// <summary>
    /// Each int save is flushed with PlayerPrefs.Save straight away, so the value reaches disk even
    /// if the app is killed before a normal quit.
    /// </summary>
    static void setInt(string key, int value) {
        PlayerPrefs.SetInt(key, value);
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Same immediate flush as setInt, for string values.
    /// </summary>
    static void setString(string key, string value) {
        PlayerPrefs.SetString(key, value);
        PlayerPrefs.Save();
    }
}
