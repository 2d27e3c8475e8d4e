/*
 * A parameterless notice that a Def camp id changed; no value is passed.
 */
using UnityEngine;

public interface IDefCampIdChangedHandler
{
    void OnDefCampIdChanged();
}
