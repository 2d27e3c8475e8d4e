// Stand-in for the SmartFox 2X client API (Sfs2X): the client; queues events and hands them out on ProcessEvents.
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using Sfs2X.Core;
using Sfs2X.Entities;
using Sfs2X.Entities.Variables;
using Sfs2X.Requests;

namespace Sfs2X
{
    public class SmartFox
    {
        readonly ConcurrentQueue<BaseEvent> queue = new ConcurrentQueue<BaseEvent>();
        readonly Dictionary<string, EventListenerDelegate> listeners = new Dictionary<string, EventListenerDelegate>();
        readonly List<Room> rooms = new List<Room>();
        readonly List<Room> joined = new List<Room>();
        int nextRoomId;

        public SmartFox() { }
        public SmartFox(bool debug) { }

        public bool IsConnected { get; private set; }
        /// <summary>
        /// In this stub, events are always queued for ProcessEvents whatever this flag holds, while
        /// SmartFox sends them on its own thread at once when the flag is false.
        /// </summary>
        public bool ThreadSafeMode { get; set; } = true;
        public User MySelf { get; internal set; }
        public Room LastJoinedRoom { get; private set; }
        public List<Room> JoinedRooms { get { return new List<Room>(joined); } }
        public Room GetRoomByName(string name) { return rooms.Find(r => r.Name == name); }
        public Room GetRoomById(int id) { return rooms.Find(r => r.Id == id); }

        /// <summary>
        /// In this stub, host and port are ignored and the connection succeeds at once without a
        /// network, while SmartFox connects asynchronously and can report a failure.
        /// </summary>
        public void Connect(string host, int port)
        {
            if (IsConnected) return;
            IsConnected = true;
            GameServer.Client = this;
            Raise(SFSEvent.CONNECTION, "success", true);
        }

        public void Disconnect() { Disconnect("manual"); }

        internal void Disconnect(string reason)
        {
            if (!IsConnected) return;
            IsConnected = false;
            MySelf = null;
            LastJoinedRoom = null;
            rooms.Clear();
            joined.Clear();
            Raise(SFSEvent.CONNECTION_LOST, "reason", reason);
        }

        public void Send(IRequest request)
        {
            if (!IsConnected) return;
            switch (request)
            {
                case LoginRequest login: GameServer.Login(this, login); break;
                case ExtensionRequest ext: GameServer.Record(ext.cmd, ext.parameters); break;
                case SetUserVariablesRequest vars:
                    if (MySelf != null) SetUserVariables(vars.userVariables);
                    break;
                case JoinRoomRequest join: Join(join); break;
                case LeaveRoomRequest leave: Leave(leave.room ?? LastJoinedRoom); break;
            }
        }

        /// <summary>Hands out the events queued before this call, in order, on the caller's thread.</summary>
        public void ProcessEvents()
        {
            int n = queue.Count;
            while (n-- > 0 && queue.TryDequeue(out BaseEvent e))
            {
                if (listeners.TryGetValue(e.Type, out EventListenerDelegate d)) d?.Invoke(e);
            }
        }

        public void AddEventListener(string eventType, EventListenerDelegate listener)
        {
            listeners.TryGetValue(eventType, out EventListenerDelegate d);
            listeners[eventType] = d + listener;
        }

        public void RemoveEventListener(string eventType, EventListenerDelegate listener)
        {
            if (listeners.TryGetValue(eventType, out EventListenerDelegate d)) listeners[eventType] = d - listener;
        }

        public void RemoveAllEventListeners() { listeners.Clear(); }

        internal void Raise(string type, params object[] keysAndValues)
        {
            var args = new Dictionary<string, object>();
            for (int i = 0; i < keysAndValues.Length; i += 2) args[(string)keysAndValues[i]] = keysAndValues[i + 1];
            queue.Enqueue(new SFSEvent(type, args));
        }

        internal void SetUserVariables(IEnumerable<UserVariable> vars)
        {
            var changed = new List<string>();
            foreach (UserVariable v in vars) { MySelf.SetVariable(v); changed.Add(v.Name); }
            Raise(SFSEvent.USER_VARIABLES_UPDATE, "user", MySelf, "changedVars", changed);
        }

        internal Room FindOrAddRoom(string name, string groupId)
        {
            Room room = GetRoomByName(name);
            if (room == null) rooms.Add(room = new Room(++nextRoomId, name, groupId));
            return room;
        }

        void Join(JoinRoomRequest join)
        {
            // In this stub, a room name that is not yet known creates the room, while SmartFox
            // answers a join to an unknown room with ROOM_JOIN_ERROR.
            Room room = join.id is int id ? GetRoomById(id) : FindOrAddRoom(join.id.ToString(), "default");
            if (room == null)
            {
                Raise(SFSEvent.ROOM_JOIN_ERROR, "errorMessage", "Room not found: " + join.id);
                return;
            }
            Room old = join.roomIdToLeave == null ? LastJoinedRoom : GetRoomById(join.roomIdToLeave.Value);
            if (old != room) Leave(old);
            if (!joined.Contains(room)) joined.Add(room);
            LastJoinedRoom = room;
            Raise(SFSEvent.ROOM_JOIN, "room", room);
        }

        void Leave(Room room)
        {
            if (room == null || !joined.Remove(room)) return;
            LastJoinedRoom = joined.LastOrDefault();
            Raise(SFSEvent.USER_EXIT_ROOM, "user", MySelf, "room", room);
        }
    }
}
