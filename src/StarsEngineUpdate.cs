/*
 * Keeps every constructed StarsEngineUpdate in one static list, re-sorted by ascending priority
 * after each construction. Run calls CoreRun on each entry in that order. Clear empties the
 * registry.
 */
using System;
using System.Collections.Generic;

public class StarsEngineUpdate : StarsEngine
{
    private static List<StarsEngineUpdate> m_topList = new List<StarsEngineUpdate>();

    public StarsEngineUpdate(int priority) : base(priority)
    {
        m_topList.Add(this);
        // List.Sort is unstable, so entries with equal priority have no guaranteed relative order.
        m_topList.Sort(EngineUpdatePriorityCompare);    
    }

    public static void Run()
    {
        for (int i = 0; i < m_topList.Count; ++i)
        {
            StarsEngineUpdate e = m_topList[i];
            e.CoreRun();
        }
    } 

    public static void Clear()
    {
        m_topList.Clear();
    }

    public int EngineUpdatePriorityCompare(StarsEngineUpdate x, StarsEngineUpdate y)
    {
        return x.priority - y.priority;
    }
}
