/*
 * A listener with one parameterless callback; the new id is not passed.
 */
using UnityEngine;

public interface IAtkCampIdChangedHandler
{
    void OnAtkCampIdChanged();
}
