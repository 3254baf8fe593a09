using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Calls a handler every given milliseconds of game time, a given number of times; the handler is
/// told how many times it has been called. Update must run each frame.
/// </summary>
public class TimerManager : Singleton<TimerManager>
{
    private class Timer
    {
        public int interval;
        public int times;
        public int called;
        public float elapsed;
        public Action<int> handler;
    }

    private List<Timer> m_timers = new List<Timer>();

    public override void Init()
    {
        m_timers = new List<Timer>();
    }

    public void AddTimer(int milliseconds, int times, Action<int> handler)
    {
        m_timers.Add(new Timer { interval = milliseconds, times = times, handler = handler });
    }

    public void Update()
    {
        foreach (Timer timer in m_timers.ToArray())
        {
            timer.elapsed += Time.deltaTime * 1000f;
            if (timer.elapsed < timer.interval)
            {
                continue;
            }
            timer.elapsed -= timer.interval;
            timer.called++;
            if (timer.called >= timer.times)
            {
                m_timers.Remove(timer);
            }
            timer.handler(timer.called);
        }
    }
}
