/*
 * Reads typed values from a SmartFoxServer room's variables and falls back to a caller-supplied
 * default when the room is null or has no variable of that name. Each getter repeats the same
 * check-then-fetch pattern, and only the typed accessor differs.
 */
using Sfs2X.Entities;
using Sfs2X.Entities.Data;
using Sfs2X.Entities.Variables;

public class RoomVariableUtils
{
	public RoomVariableUtils()
	{
	}
	
	public static ISFSArray getSFSArray(Room room, string variableName, ISFSArray defaultValue)
	{
		ISFSArray sfsArray = defaultValue;
		// The null test short-circuits before ContainsVariable is called, and an absent name
		// leaves the default in place.
		if(room != null && room.ContainsVariable(variableName))
		{
			RoomVariable roomVariable = room.GetVariable(variableName);
			sfsArray = roomVariable.GetSFSArrayValue();
		}
		
		return sfsArray;
	}
	
	public static ISFSArray getSFSArray(Room room, string variableName)
	{
		// A new empty SFSArray is created on every call, so a missing variable yields an empty
		// array rather than null.
		return getSFSArray(room, variableName, SFSArray.NewInstance());
	}
	
	public static int getInt(Room room, string variableName, int defaultValue = 0)
	{
		int value = defaultValue;		
		if(room != null && room.ContainsVariable(variableName))
		{
			RoomVariable roomVariable = room.GetVariable(variableName);
			value = roomVariable.GetIntValue();
		}
		
		return value;
	}
	
	public static long getLong(Room room, string variableName, long defaultValue = 0)
	{
		long value = defaultValue;		
		if(room != null && room.ContainsVariable(variableName))
		{
			RoomVariable roomVariable = room.GetVariable(variableName);
			// The value is read as a double and truncated toward zero, so 3.9 becomes 3.
			value = (long)roomVariable.GetDoubleValue();
		}
		return value;
	}

	public static string getString(Room room, string variableName, string defaultValue = "")
	{
		string value = defaultValue;		
		if(room != null && room.ContainsVariable(variableName))
		{
			RoomVariable roomVariable = room.GetVariable(variableName);
			value = roomVariable.GetStringValue();
		}
		
		return value;
	}
	
	public static ISFSObject getSFSObject(Room room, string variableName, ISFSObject defaultValue)
	{
		ISFSObject value = defaultValue;		
		if(room != null && room.ContainsVariable(variableName))
		{
			RoomVariable roomVariable = room.GetVariable(variableName);
			value = roomVariable.GetSFSObjectValue();
		}
		
		return value;
	}

}
