/*
 * Assembles a OneSignal notification as JSON and wraps it, with an optional server lock, into a
 * "client_push_notification" command. A caller fills a OneSignalPushMessageBuilder through its
 * chained add methods, may create a ServerLockObject, and hands both to
 * ClientPushNotificationMessage. Its createMessage calls toJson and packs the JSON string under
 * "m" and the lock object under "l". PushRelation and PushLanguage hold the filter operators and
 * language codes used as values and keys in that JSON.
 */
using UnityEngine;
using Sfs2X.Entities.Data;

public class ClientPushNotificationMessages  {
    
    public class PushMessageTypeID {
        const int raided = 1; 
        const int revenge = 2; 
        const int request_campaign = 3; 
        const int request_clanwar = 4;
    }

    /// <summary>
    /// PushRelation has a public constructor, so operators beyond the four shown can be made;
    /// PushLanguage's constructor is private, so languages are limited to its static fields.
    /// </summary>
    public class PushRelation {
        private string value;
        public PushRelation(string value) {
            this.value = value;
        }

        public string getValue() {
            return value;
        }
        public static PushRelation EQUAL = new PushRelation("=");
        public static PushRelation NOT_EQUAL = new PushRelation("!=");
        public static PushRelation LARGER_THAN = new PushRelation(">");
        public static PushRelation LESS_THAN = new PushRelation("<");
    }

    public class PushLanguage {
        private string value;
        private PushLanguage(string value) {
            this.value = value;
        }

        public string getValue() {
            return value;
        }
        public static PushLanguage ENGLISH = new PushLanguage("en");
        public static PushLanguage SPANISH = new PushLanguage("es");

    }

    public class OneSignalPushMessageBuilder  {
        const string ONE_SIGNAL_APP_ID = @"YOUR_ONESIGNAL_APP_ID";
        const string KEY_APP_ID = "app_id";
        const string KEY_FILTERS = "filters";
        const string KEY_HEADINGS = "headings";
        const string KEY_CONTENTS = "contents";
        const string KEY_FIELD = "field";
        const string KEY_KEY = "key";
        const string KEY_RELATION = "relation";
        const string KEY_VALUE = "value";
        const string KEY_DATA = "data";

        ISFSArray filters;
        /// <summary>
        /// messageObject gets app_id in the constructor and the other sections only in toJson;
        /// contents is created up front, while filters and headings start null and appear only
        /// after their first add call.
        /// </summary>
        ISFSObject messageObject = SFSObject.NewInstance();
        ISFSObject contents = SFSObject.NewInstance();
        ISFSObject headings;
        ISFSObject data;
        public OneSignalPushMessageBuilder(string appId) {
            setAppId(appId);
        }

        public static OneSignalPushMessageBuilder newInstance() {
            return new OneSignalPushMessageBuilder(ONE_SIGNAL_APP_ID);
        }

        public static OneSignalPushMessageBuilder newInstance(string appId) {
            return new OneSignalPushMessageBuilder(appId);
        }

        void setAppId(string appId) {
            messageObject.PutUtfString(KEY_APP_ID, appId);
        }
        /// <summary>
        /// Each call appends one filter object, e.g. ("tag", "clan_tag", EQUAL, "ABC") adds
        /// {field:"tag", key:"clan_tag", relation:"=", value:"ABC"}; several calls produce several
        /// entries in the filters array.
        /// </summary>
        public OneSignalPushMessageBuilder addFilter(string field, string key, PushRelation relation, string value) {
            ISFSObject filterO = SFSObject.NewInstance();
            filterO.PutUtfString(KEY_FIELD, field);
            filterO.PutUtfString(KEY_KEY, key);
            filterO.PutUtfString(KEY_RELATION, relation.getValue());
            filterO.PutUtfString(KEY_VALUE, value);
            if (filters == null) filters = SFSArray.NewInstance();
            filters.AddSFSObject(filterO);

            return this;
        }
        /// <summary>
        /// Replaces any earlier data object rather than merging with it.
        /// </summary>
        public OneSignalPushMessageBuilder addData(ISFSObject data) {
            this.data = data;
            return this;
        }
        /// <summary>
        /// Keyed by language code, so a second call for the same language overwrites the first
        /// text.
        /// </summary>
        public OneSignalPushMessageBuilder addContent(PushLanguage language, string value) {
            contents.PutUtfString(language.getValue(), value);
            return this;
        }
        public OneSignalPushMessageBuilder addHeading(PushLanguage language, string value) {
            if (headings == null) headings = SFSObject.NewInstance();
            headings.PutUtfString(language.getValue(),value);
            return this;
        }
        /// <summary>
        /// Copies the sections into messageObject only at this point, so adds made after one call
        /// show up on the next call; null sections are left out of the JSON.
        /// </summary>
        public string toJson() {
            if(filters != null) messageObject.PutSFSArray(KEY_FILTERS, filters);
            if(contents != null) messageObject.PutSFSObject(KEY_CONTENTS, contents);
            if(headings != null) messageObject.PutSFSObject(KEY_HEADINGS, headings);
            if(data != null) messageObject.PutSFSObject(KEY_DATA, data);
            return messageObject.ToJson();
        }
    }

    /// <summary>
    /// Carries a lock id, a suffix and a duration in milliseconds; FIVE_MINUTES equals 5 × 60 ×
    /// 1000.
    /// </summary>
    public class ServerLockObject{
        public const long FIVE_MINUTES = 300000;
        const string KEY_LOCK_ID = "lock_id";
        const string KEY_LOCK_SUBFIX = "lock_subfix";
        //pass in milisecond
        const string KEY_LOCK_TIME = "lock_time";
        public ISFSObject lockO{ get; private set; }
        public ServerLockObject(string lock_id, string lock_subfix, long lockTime) {
            lockO = SFSObject.NewInstance();
            lockO.PutUtfString(KEY_LOCK_ID, lock_id);
            lockO.PutUtfString(KEY_LOCK_SUBFIX, lock_subfix);
            lockO.PutLong(KEY_LOCK_TIME, lockTime);
        }
        public string lockId {
            get{ return lockO.GetUtfString(KEY_LOCK_ID); }
        }
        /// <summary>
        /// Only the lock id is checked; an empty suffix still counts as valid.
        /// </summary>
        public bool isValid() {
            return !string.IsNullOrEmpty(lockId);
        }
    }

    public class ClientPushNotificationMessage : BaseMessageObject {
        const string KEY_LOCK = "l";
        const string KEY_MSG = "m";
        public ClientPushNotificationMessage(OneSignalPushMessageBuilder builder, ServerLockObject serverLock = null) {
            msgBuilder = builder;
            serverLockObject = serverLock;
        }

        public ServerLockObject serverLockObject{ get; private set; }
        public OneSignalPushMessageBuilder msgBuilder{ get; private set; }
        protected override string command {
            get {
                return "client_push_notification";
            }
        }

        /// <summary>
        /// The message text travels as a JSON string under "m"; a null or invalid lock leaves "l"
        /// out entirely.
        /// </summary>
        protected override ISFSObject createMessage() {
            ISFSObject msgO = SFSObject.NewInstance();
            msgO.PutUtfString(KEY_MSG, msgBuilder.toJson());
            if(serverLockObject != null && serverLockObject.isValid()) msgO.PutSFSObject(KEY_LOCK, serverLockObject.lockO);
            return msgO;
        }
    }
}
