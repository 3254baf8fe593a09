/*
 * Engine kind run from the fixed step, kept in its own static list in ascending priority order.
 * Run calls CoreRun on each in that order, and does nothing while Time.timeScale is 0.
 */
using System;
using System.Collections.Generic;
using UnityEngine;


public class StarsEngineFixedUpdate : StarsEngine
{
    private static List<StarsEngineFixedUpdate> m_topList = new List<StarsEngineFixedUpdate>();

    public StarsEngineFixedUpdate(int priority) : base(priority)
    {
        m_topList.Add(this);
        m_topList.Sort(EngineFixedUpdatePriorityCompare);
    }

    public static void Run()
    {
        if (Time.timeScale == 0)
        {
            return;
        }
        for (int i = 0; i < m_topList.Count; i++)
        {
            StarsEngineFixedUpdate starsEngineFixedUpdate = m_topList[i];
            starsEngineFixedUpdate.CoreRun();
        }
    }
    public static void Clear()
    {
        // Only this list is emptied: the engines stay in the base list and keep their entries, and
        // stop running here.
        m_topList.Clear();
    }

    public int EngineFixedUpdatePriorityCompare(StarsEngineFixedUpdate x, StarsEngineFixedUpdate y)
    {
        return x.priority - y.priority;
    }
}
