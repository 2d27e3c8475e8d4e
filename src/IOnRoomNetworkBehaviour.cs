/*
 * Sfs2X room callbacks: join, enter and leave pass the user and room; variable changes pass the
 * changed names.
 */
using System.Collections.Generic;
using Sfs2X.Entities;
using UnityEngine;

public interface IOnRoomNetworkBehaviour
{
    void onJoinRoom(User user, Room room);
    void onEnterRoom(User user, Room room);
    void onLeaveRoom(User user, Room room);
    void onRoomVariableChanged(List<string> changedVariables, Room room);
}
