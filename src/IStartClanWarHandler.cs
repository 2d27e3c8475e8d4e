/*
 * A single parameterless notice to implementers that a clan war starts.
 */
using UnityEngine;

public interface IStartClanWarHandler {
    void OnStartClanWar();
}
