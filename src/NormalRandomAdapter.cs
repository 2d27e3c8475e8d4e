/*
 * Draws Unity random numbers, rounding floats to two decimals, and logs every returned value in
 * call order into separate int and float arrays that toSFSObject packs under the keys "i" and "f".
 */
using System;
using Sfs2X.Entities.Data;
using UnityEngine;

public class NormalRandomAdapter : BaseRandomAdapter {

    private ISFSArray floatRandomList;
    private ISFSArray intRandomList;
    
    public NormalRandomAdapter() {
        floatRandomList = SFSArray.NewInstance();
        intRandomList = SFSArray.NewInstance();
    }
    
    public override float random(float min, float max) {
        float f = UnityEngine.Random.Range(min, max);
        // Rounds to two places: 3.146 becomes 314.6 + 0.5 = 315.1, which is truncated to 315 and
        // gives 3.15.
        f = (int)(f * 100f + 0.5f) / 100f;
        floatRandomList.AddFloat(f);
        return f;
    }
    
    public override int random(int min, int max) {
        int i = UnityEngine.Random.Range(min, max);
        intRandomList.AddInt(i);
        return i;
    }
    
    public ISFSObject toSFSObject() {
        ISFSObject obj = SFSObject.NewInstance();
        obj.PutSFSArray("i", intRandomList);
        obj.PutSFSArray("f", floatRandomList);
        return obj;
    }
    
}
