/*
 * Receives the names of the changed variables and the user they belong to.
 */
using System.Collections.Generic;
using Sfs2X.Entities;
using UnityEngine;

public interface IOnUserVariableUpdate
{
    void onUserVariableChanged(List<string> changedVariables, User user);
}
