// Stand-in for the SmartFox 2X client API (Sfs2X): users, rooms and their variables.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using Sfs2X.Entities.Data;
using Sfs2X.Entities.Variables;

namespace Sfs2X.Entities
{
    public class User
    {
        readonly Dictionary<string, UserVariable> variables = new Dictionary<string, UserVariable>();

        public User(int id, string name, bool isItMe = false) { Id = id; Name = name; IsItMe = isItMe; }
        public int Id { get; }
        public string Name { get; }
        public bool IsItMe { get; }
        public UserVariable GetVariable(string name) { variables.TryGetValue(name, out var v); return v; }
        public bool ContainsVariable(string name) { return variables.ContainsKey(name); }
        public List<UserVariable> GetVariables() { return new List<UserVariable>(variables.Values); }
        /// <summary>A variable whose value is null is deleted, as on the server.</summary>
        public void SetVariable(UserVariable v) { if (v.IsNull()) variables.Remove(v.Name); else variables[v.Name] = v; }
    }

    public class Room
    {
        readonly Dictionary<string, RoomVariable> variables = new Dictionary<string, RoomVariable>();

        public Room(int id, string name, string groupId = "default") { Id = id; Name = name; GroupId = groupId; }
        public int Id { get; }
        public string Name { get; }
        public string GroupId { get; }
        public IDictionary Properties { get; set; } = new Hashtable();
        public RoomVariable GetVariable(string name) { variables.TryGetValue(name, out var v); return v; }
        public bool ContainsVariable(string name) { return variables.ContainsKey(name); }
        public List<RoomVariable> GetVariables() { return new List<RoomVariable>(variables.Values); }
        public void SetVariable(RoomVariable v) { if (v.IsNull()) variables.Remove(v.Name); else variables[v.Name] = v; }
    }
}

namespace Sfs2X.Entities.Variables
{
    public interface UserVariable
    {
        string Name { get; }
        object Value { get; }
        bool IsNull();
        bool GetBoolValue();
        int GetIntValue();
        double GetDoubleValue();
        string GetStringValue();
        ISFSObject GetSFSObjectValue();
        ISFSArray GetSFSArrayValue();
    }

    public interface RoomVariable : UserVariable
    {
    }

    public class SFSUserVariable : UserVariable
    {
        public SFSUserVariable(string name, object val) { Name = name; Value = val; }
        public string Name { get; }
        public object Value { get; }
        public bool IsNull() { return Value == null; }
        /// <summary>
        /// Here GetBoolValue gives false for a null value, and GetIntValue and GetDoubleValue
        /// convert any numeric value (a long or a double), unlike SmartFox, whose variables cast
        /// the stored value, so a null or differently typed value throws there.
        /// </summary>
        public bool GetBoolValue() { return Value != null && (bool)Value; }
        public int GetIntValue() { return Convert.ToInt32(Value, CultureInfo.InvariantCulture); }
        public double GetDoubleValue() { return Convert.ToDouble(Value, CultureInfo.InvariantCulture); }
        public string GetStringValue() { return (string)Value; }
        public ISFSObject GetSFSObjectValue() { return (ISFSObject)Value; }
        public ISFSArray GetSFSArrayValue() { return (ISFSArray)Value; }
    }

    public class SFSRoomVariable : SFSUserVariable, RoomVariable
    {
        public SFSRoomVariable(string name, object val) : base(name, val) { }
    }
}
