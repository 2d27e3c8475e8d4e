/*
 * A parameterless callback for a lost server connection.
 */
using UnityEngine;

public interface IOnConnectionLost
{
    void onConnectionLost();
}
