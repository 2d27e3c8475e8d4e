// Stand-in for the game's server: no game logic; records what the game sends and answers only with what its input supplies.
using System;
using System.Collections.Generic;
using System.IO;
using Sfs2X.Core;
using Sfs2X.Entities;
using Sfs2X.Entities.Data;
using Sfs2X.Entities.Variables;
using Sfs2X.Requests;

namespace Sfs2X
{
    public static class GameServer
    {
        static ISFSObject loginData = SFSObject.NewInstance();
        static ISFSObject userVariables = SFSObject.NewInstance();
        static int nextUserId;

        /// <summary>Where each request is printed as "> cmd {json}".</summary>
        public static TextWriter Output { get; set; } = Console.Out;

        /// <summary>Every request the game sent ("login" and extension commands), with a copy of its data, in order.</summary>
        public static List<KeyValuePair<string, ISFSObject>> Received { get; } = new List<KeyValuePair<string, ISFSObject>>();

        /// <summary>Called after each request is recorded (cmd, data); a test may reply from it.</summary>
        public static Action<string, ISFSObject> RequestReceived { get; set; }

        /// <summary>The client that connected last.</summary>
        public static SmartFox Client { get; internal set; }

        /// <summary>Queues EXTENSION_RESPONSE {cmd, params, sourceRoom -1, room null} on the connected client (handed out by ProcessEvents).</summary>
        public static void Reply(string cmd, ISFSObject data)
        {
            if (Client == null || !Client.IsConnected)
            {
                Output.WriteLine("(not connected: reply " + cmd + " dropped)");
                return;
            }
            Client.Raise(SFSEvent.EXTENSION_RESPONSE, "cmd", cmd, "params", data ?? SFSObject.NewInstance(), "sourceRoom", -1, "room", null);
        }

        /// <summary>Data of the LOGIN reply from now on (default empty). An int "errorCode" in it makes logins fail with LOGIN_ERROR.</summary>
        public static void SetLoginData(ISFSObject data) { loginData = data ?? SFSObject.NewInstance(); }

        /// <summary>Sets variables of the logged-in user (USER_VARIABLES_UPDATE) and of every later login; a null value deletes one.</summary>
        public static void SetUserVariables(ISFSObject vars)
        {
            foreach (string key in vars.GetKeys())
            {
                if (vars.IsNull(key)) userVariables.RemoveElement(key);
                else userVariables.Put(key, vars.GetData(key));
            }
            if (Client?.MySelf != null) Client.SetUserVariables(ToVariables(vars, false));
        }

        /// <summary>Sets variables of a room (created in the client's room list if new) and raises ROOM_VARIABLES_UPDATE.</summary>
        public static void SetRoomVariables(string roomName, ISFSObject vars, string groupId = "default")
        {
            if (Client == null || !Client.IsConnected) return;
            Room room = Client.FindOrAddRoom(roomName, groupId);
            var changed = new List<string>();
            foreach (UserVariable v in ToVariables(vars, true)) { room.SetVariable((RoomVariable)v); changed.Add(v.Name); }
            Client.Raise(SFSEvent.ROOM_VARIABLES_UPDATE, "room", room, "changedVars", changed);
        }

        /// <summary>Drops the client's connection with this reason (CONNECTION_LOST); "kick" when the account logs in on another device.</summary>
        public static void Disconnect(string reason) { Client?.Disconnect(reason); }

        /// <summary>Clears all state: received requests, login data, user variables, client, hook and output.</summary>
        public static void Reset()
        {
            Received.Clear();
            loginData = SFSObject.NewInstance();
            userVariables = SFSObject.NewInstance();
            nextUserId = 0;
            Client = null;
            RequestReceived = null;
            Output = Console.Out;
        }

        internal static void Record(string cmd, ISFSObject data)
        {
            var copy = (ISFSObject)SFSConvert.Copy(data ?? SFSObject.NewInstance());
            Output.WriteLine("> " + cmd + " " + copy.ToJson());
            Received.Add(new KeyValuePair<string, ISFSObject>(cmd, copy));
            RequestReceived?.Invoke(cmd, copy);
        }

        internal static void Login(SmartFox client, LoginRequest request)
        {
            var sent = SFSObject.NewInstance();
            sent.PutUtfString("userName", request.userName);
            if (!string.IsNullOrEmpty(request.password)) sent.PutUtfString("password", request.password);
            if (!string.IsNullOrEmpty(request.zoneName)) sent.PutUtfString("zoneName", request.zoneName);
            if (request.parameters != null)
                foreach (string key in request.parameters.GetKeys()) sent.Put(key, request.parameters.GetData(key));
            Record("login", sent);
            if (loginData.ContainsKey("errorCode"))
            {
                client.Raise(SFSEvent.LOGIN_ERROR, "errorCode", loginData.GetShort("errorCode"), "errorMessage", loginData.GetUtfString("errorMessage"));
                return;
            }
            string name = loginData.ContainsKey("$FS_NEW_LOGIN_NAME") ? loginData.GetUtfString("$FS_NEW_LOGIN_NAME") : request.userName;
            client.MySelf = new User(++nextUserId, name, true);
            foreach (UserVariable v in ToVariables(userVariables, false)) client.MySelf.SetVariable(v);
            client.Raise(SFSEvent.LOGIN, "user", client.MySelf, "data", loginData, "zone", request.zoneName);
        }

        static List<UserVariable> ToVariables(ISFSObject vars, bool room)
        {
            var list = new List<UserVariable>();
            foreach (string key in vars.GetKeys())
            {
                object value = vars.GetData(key).Data is Array ? vars.GetSFSArray(key) : vars.GetData(key).Data;
                list.Add(room ? new SFSRoomVariable(key, value) : new SFSUserVariable(key, value));
            }
            return list;
        }
    }
}
