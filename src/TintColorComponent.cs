/*
 * Keeps a list of tint wrappers on a game object and calls each one's LateUpdateMe in every
 * LateUpdate, then drops the wrappers that flagged their component as destroyed; disableTint
 * restores all colours and empties the list.
 */
using System.Collections.Generic;
using UnityEngine;

public class TintColorComponent : MonoBehaviour
{
    /// <summary>
    /// Loop counter shared by LateUpdate and disableTint instead of a local.
    /// </summary>
    private int i;
    public List<TintColorObject> tintColors = new List<TintColorObject>();
    /// <summary>
    /// Wrappers flagged destroyed are gathered here and removed after the pass, so the list isn't
    /// changed while it is being iterated.
    /// </summary>
    List<TintColorObject> removedtintColors = new List<TintColorObject>();

    public void setData(List<TintColorObject> tintColors)
    {
        this.tintColors = tintColors;
    }

    bool exist(TintColorObject tintColor)
    {
        for(int i =0;i<this.tintColors.Count; i++)
        {
            // Compares the wrapped game objects by reference, not the wrapper instances.
            if (this.tintColors[i].go_TintColor == tintColor.go_TintColor)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Duplicates are judged by the wrapped object, so one tinted already keeps its first wrapper,
    /// which holds its real colour.
    /// </summary>
    public void addData(List<TintColorObject> _tintColors)
    {
        for(int i = 0; i < _tintColors.Count; i++)
        {
            if(!this.exist(_tintColors[i]))
            {
                this.tintColors.Add(_tintColors[i]);
            }
        }
    }

    void LateUpdate()
    {
        for(this.i = 0; this.i< this.tintColors.Count;this.i++)
        {
            this.tintColors[this.i].LateUpdateMe();
            if (this.tintColors[this.i].isDestroyed)
            {
                removedtintColors.Add(this.tintColors[this.i]);
            }
        }
        for (this.i = 0; this.i < this.removedtintColors.Count; this.i++)
        {
            this.tintColors.Remove(removedtintColors[this.i]);
        }
    }

    public void disableTint()
    {
        for (this.i = 0; this.i < this.tintColors.Count; this.i++)
        {
            this.tintColors[this.i].disableTint();
        }
        // Cleared after restoring, so later LateUpdate passes have nothing to repaint.
        this.tintColors.Clear();
    }
}
