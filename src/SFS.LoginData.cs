/*
 * Exposes server login data and login error events as typed read-only properties. SFSLoginData
 * reads each field from the wrapped object on every access. SFSLoginErrorData copies the message
 * and code out of the event once, at construction, and maps the code onto a small enum.
 */
using Sfs2X.Entities.Data;

public class SFSLoginData
{
    /// <summary>
    /// The getters below do no caching, so they reflect any later change to this object.
    /// </summary>
    public ISFSObject loginData { get; private set; }

    // player tag
    public string playerTag { get { return loginData.GetUtfString(Params.NEW_LOGIN_NAME); } }

    // server time
    public long serverCurrentTime { get { return loginData.GetLong(Params.KEY_SERVER_CURRENT_TIME_LONG); } }

    // login type ( facebook, guess)
    public string loginType { get { return loginData.GetUtfString(Params.KEY_LOGIN_TYPE_STRING); } }

    public string loginId { get { return loginData.GetUtfString(Params.KEY_LOGIN_ID_STRING); } }

    // server name
    public string serverName { get { return loginData.GetUtfString(Params.KEY_SERVER_NAME_STRING); } }

    // server IP
    public string serverIp { get { return loginData.GetUtfString(Params.KEY_SERVER_IP_STRING); } }

    // new user flag
    public bool isNewUser { get { return loginData.GetBool(Params.KEY_IS_NEW_USER); } }

    public class Params
    {
        /// <summary>
        /// $FS_NEW_LOGIN_NAME
        /// </summary>
        public const string NEW_LOGIN_NAME = "$FS_NEW_LOGIN_NAME";
        public const string KEY_SERVER_CURRENT_TIME_LONG = "gmt";
        public const string KEY_LOGIN_TYPE_STRING = "login_type";
        public const string KEY_LOGIN_ID_STRING = "id_3rd";
        public const string KEY_SERVER_NAME_STRING = "serverName";
        public const string KEY_SERVER_IP_STRING = "serverIp";
        public const string KEY_IS_NEW_USER = "new_user";
    }

    public SFSLoginData(ISFSObject loginData)
    {
        this.loginData = loginData;
    }
}

public class SFSLoginErrorData
{
    public string errorMessage { get; private set; }
    public short errorCode { get; private set; }
    /// <summary>
    /// Only code 102 is recognised; every other code, including zero, maps to UNKNOW.
    /// </summary>
    public ErrorCode errorCodeEnum
    {
        get
        {
            if (errorCode == 102)
            {
                return ErrorCode.FORCE_UPDATE;
            }
            return ErrorCode.UNKNOW;
        }
    }
    public enum ErrorCode {
        UNKNOW = 1989,
        FORCE_UPDATE = 102
    }

    public SFSLoginErrorData(Sfs2X.Core.BaseEvent evt)
    {
        this.errorMessage = (string)evt.Params["errorMessage"];
        // The event value is unboxed directly, so it must be stored as a short; a missing or
        // differently typed value makes this cast throw.
        this.errorCode = (short)evt.Params["errorCode"];
    }

    /// <summary>
    /// Holds the same key names that the constructor reads as literals.
    /// </summary>
    public class Params
    {
        /// <summary> error messafe </summary>
        public const string KEY_ERROR_MESSAGE_STRING = "errorMessage";
        /// <summary> error code </summary>
        public const string KEY_ERROR_CODE_SHORT = "errorCode";
    }
}
