/*
 * Plays back stored float and int sequences one value per call, each with its own cursor, and
 * falls back to fresh Unity random values once a sequence runs out.
 */
using System;
using Sfs2X.Entities.Data;
using UnityEngine;

public class ReplayRandomAdapter : BaseRandomAdapter {
    /// <summary>
    /// Cursors start at -1 because each call increments before reading, so the first call returns
    /// element 0.
    /// </summary>
    private int floadIndex = -1;
    private int intIndex = -1;
    private ISFSArray floatRandomList;
    private ISFSArray intRandomList;
    
    public ReplayRandomAdapter(ISFSArray floatRandomList, ISFSArray intRandomList) :
        base() {
        this.floatRandomList = floatRandomList;
        this.intRandomList = intRandomList;
    }
    
    public override float random(float min, float max) {
        floadIndex++;
        if (floadIndex >= floatRandomList.Count) {
            return UnityEngine.Random.Range(min, max);
        }
        return floatRandomList.GetFloat(floadIndex);
    }
    
    public override int random(int min, int max) {
        intIndex++;
        if (intIndex >= intRandomList.Count) {
            return UnityEngine.Random.Range(min, max);
        }
        return intRandomList.GetInt(intIndex);
    }
    
    public bool isEmpty() {
        // True only when both cursors sit exactly on their last element; calls past the end move a
        // cursor beyond it.
        return floadIndex == floatRandomList.Count - 1 && intIndex == intRandomList.Count - 1;
    }
    
}
