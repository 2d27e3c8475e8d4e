// Stand-in for the SmartFox 2X client API (Sfs2X): events and listener delegate.
using System.Collections.Generic;

namespace Sfs2X.Core
{
    public delegate void EventListenerDelegate(BaseEvent evt);

    public class BaseEvent
    {
        public BaseEvent(string type, IDictionary<string, object> args)
        {
            Type = type;
            Params = args ?? new Dictionary<string, object>();
        }

        public string Type { get; }
        public IDictionary<string, object> Params { get; set; }
    }

    /// <summary>
    /// Only some event types are defined here; the SmartFox client API has many more, such as room
    /// creation and private messages.
    /// </summary>
    public class SFSEvent : BaseEvent
    {
        public const string CONNECTION = "connection";
        public const string CONNECTION_LOST = "connectionLost";
        public const string LOGIN = "login";
        public const string LOGIN_ERROR = "loginError";
        public const string EXTENSION_RESPONSE = "extensionResponse";
        public const string USER_VARIABLES_UPDATE = "userVariablesUpdate";
        public const string ROOM_VARIABLES_UPDATE = "roomVariablesUpdate";
        public const string ROOM_JOIN = "roomJoin";
        public const string ROOM_JOIN_ERROR = "roomJoinError";
        public const string USER_EXIT_ROOM = "userExitRoom";
        public const string ROOM_REMOVE = "roomRemove";
        public const string PUBLIC_MESSAGE = "publicMessage";

        public SFSEvent(string type, IDictionary<string, object> args) : base(type, args) { }
    }
}
