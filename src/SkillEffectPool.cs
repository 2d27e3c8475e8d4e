/*
 * Keeps released skill effects in one stack per concrete runtime type. obtain<T> pops a reused
 * instance of exactly T, or builds a new one when that stack is missing or empty. release files an
 * effect under its own GetType(). One lazily created instance holds every stack until cleanAllPool
 * drops them all.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// Released skill effects kept by their type for the next spawn.
/// </summary>
public class SkillEffectPool
{
    private static SkillEffectPool ins;

    public static SkillEffectPool getIns()
    {
        if (ins == null)
        {
            ins = new SkillEffectPool();
        }
        return ins;
    }

    private Dictionary<Type, Stack<SkillEffect>> pools = new Dictionary<Type, Stack<SkillEffect>>();

    public T obtain<T>() where T : SkillEffect, new()
    {
        Stack<SkillEffect> pool;
        if (this.pools.TryGetValue(typeof(T), out pool) && pool.Count > 0)
        {
            return (T)pool.Pop();
        }
        return new T();
    }

    public void release(SkillEffect effect)
    {
        Stack<SkillEffect> pool;
        if (!this.pools.TryGetValue(effect.GetType(), out pool))
        {
            pool = new Stack<SkillEffect>();
            this.pools.Add(effect.GetType(), pool);
        }
        // Pushing the same object twice would let two later obtains return one shared effect.
        if (!pool.Contains(effect))
        {
            pool.Push(effect);
        }
    }

    public void cleanAllPool()
    {
        this.pools.Clear();
    }
}
