// Stand-in for the SmartFox 2X client API (Sfs2X): requests the client sends.
using System.Collections.Generic;
using Sfs2X.Entities;
using Sfs2X.Entities.Data;
using Sfs2X.Entities.Variables;

namespace Sfs2X.Requests
{
    public interface IRequest
    {
    }

    public class LoginRequest : IRequest
    {
        internal readonly string userName, password, zoneName;
        internal readonly ISFSObject parameters;

        public LoginRequest(string userName, string password = "", string zoneName = null, ISFSObject parameters = null)
        {
            this.userName = userName; this.password = password; this.zoneName = zoneName; this.parameters = parameters;
        }
    }

    public class ExtensionRequest : IRequest
    {
        internal readonly string cmd;
        internal readonly ISFSObject parameters;
        internal readonly Room room;

        public ExtensionRequest(string extCmd, ISFSObject parameters, Room room = null)
        {
            cmd = extCmd; this.parameters = parameters; this.room = room;
        }
    }

    public class JoinRoomRequest : IRequest
    {
        internal readonly object id;
        internal readonly int? roomIdToLeave;

        /// <summary>id: the room's name or int id. By default the last joined room is left; a negative id leaves none.</summary>
        public JoinRoomRequest(object id, string pass = null, int? roomIdToLeave = null)
        {
            // The pass argument is dropped in this stub, while SmartFox sends it so that a
            // password-protected room can be joined.
            this.id = id; this.roomIdToLeave = roomIdToLeave;
        }
    }

    public class LeaveRoomRequest : IRequest
    {
        internal readonly Room room;

        public LeaveRoomRequest(Room theRoom = null) { room = theRoom; }
    }

    public class SetUserVariablesRequest : IRequest
    {
        internal readonly ICollection<UserVariable> userVariables;

        public SetUserVariablesRequest(ICollection<UserVariable> userVariables) { this.userVariables = userVariables; }
    }
}
