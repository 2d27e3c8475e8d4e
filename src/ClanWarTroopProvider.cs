/*
 * Hands out clan war troops alternately from two queues split by isDefenceTroop, each in ascending
 * land level. ClanWarTroopSort orders troops by landLevel alone. The provider sorts the caller's
 * list in place in its constructor, then extractData fills the queues.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ClanWarTroopSort : IComparer<ClanWarTroop>
{
    private static ClanWarTroopSort ins;

    private ClanWarTroopSort() { }

    public static ClanWarTroopSort getIns()
    {
        if (ins == null)
        {
            ins = new ClanWarTroopSort();
        }
        return ins;
    }


    public int Compare(ClanWarTroop ox, ClanWarTroop oy)
    {
        if (ox.landLevel > oy.landLevel)
        {
            return 1;
        }
        if (ox.landLevel == oy.landLevel)
        {
            return 0;
        }
        return -1;
    }
}

public class ClanWarTroopProvider
{
    private List<ClanWarTroop> troops;

    private Queue<ClanWarTroop> def;

    private Queue<ClanWarTroop> atk;

    private Queue<ClanWarTroop> current;

    public ClanWarTroopProvider(List<ClanWarTroop> troops)
    {
        this.troops = troops;
        // List.Sort is not stable, so troops of equal level may change relative order.
        this.troops.Sort(ClanWarTroopSort.getIns());
        this.def = new Queue<ClanWarTroop>();
        this.atk = new Queue<ClanWarTroop>();

        extractData();
    }

    void extractData()
    {
        for (int i = 0; i < this.troops.Count; i++)
        {
            if (this.troops[i].isDefenceTroop == true)
            {
                this.def.Enqueue(this.troops[i]);
            }
            else
            {
                this.atk.Enqueue(this.troops[i]);
            }
        }
        this.current = this.def;
    }

    public ClanWarTroop pop()
    {
        // current starts at def and is toggled before each dequeue, so pops run attack, defence,
        // attack and so on; if the chosen queue is empty, Dequeue throws InvalidOperationException
        // and there is no fallback to the other queue.
        if (this.current == this.def)
        {
            this.current = this.atk;
        }
        else
        {
            this.current = this.def;
        }
        return this.current.Dequeue();
    }
}
