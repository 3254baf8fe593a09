/*
 * Runs registered callbacks once per call of CoreRun, in ascending priority order, with several
 * engines kept side by side. Each engine files its entries in per-priority buckets. A
 * delegate-to-entry map lets callers find, pause or resume an entry. New entries and priority
 * changes wait in a pending list until the next CoreRun files them. Removals wait in a second list
 * until all callbacks of that run are done, so the bucket being walked is not cut during a call.
 * Static members keep every engine sorted by priority and record which engine last drove each
 * IStarsForce, so the static helpers need no engine reference.
 */
using System;
using System.Collections.Generic;
using UnityEngine;


/// <summary>
/// 满足Revolve的就可以加入骑动器
/// </summary>
public interface IStarsForce
{
    /// <summary>
    /// Called on each CoreRun of the engine it was driven on, while its entry is active.
    /// </summary>
    void Revolve();
}

/// <summary>
/// 每个正在引擎执行的对象
/// </summary>
public class StarsEngineRunItemData
{
    /// <summary>
    /// 满足Revolve的就可以加入骑动器(方式一)
    /// </summary>
    public IStarsForce iStarsForce;
    /// <summary>
    /// 骑动委托(方式二)
    /// </summary>
    public RevolveDelegate revolveDelegate;
    /// <summary>
    /// 骑动优先级
    /// </summary>
    public int priority;
    /// <summary>
    /// 此执行体是否有效
    /// </summary>
    public bool activation = true;
    /// <summary>
    /// 构造
    /// </summary>
    /// <param name="revolveDelegate">骑动委托</param>
    /// <param name="priority">优先级</param>
    public StarsEngineRunItemData(RevolveDelegate revolveDelegate, int priority)
    {
        // activation starts true, so the entry runs in the same CoreRun that files it.
        this.revolveDelegate = revolveDelegate;
        this.priority = priority;
    }
}

/// <summary>
/// 每一块
/// </summary>
public class StarsEngine
{
    /// <summary>
    /// 上一个执行的帧优先级编号
    /// </summary>
    protected static int nowPriorityInFrame = 0;

    /// <summary>
    /// 优先级
    /// </summary>
    public int priority;
    /// <summary>
    /// 是否处于睡眠
    /// </summary>
    protected bool m_isSleep = false;
    /// <summary>
    /// 字典
    /// </summary>
    protected Dictionary<int, List<StarsEngineRunItemData>> m_map;
    /// <summary>
    /// 同级列表
    /// </summary>
    protected List<int> m_accompanyingKey;
    /// <summary>
    /// 将要填补进去的(不能及时填补执行会出BUG)
    /// </summary>
    protected List<StarsEngineRunItemData> m_addList;
    /// <summary>
    /// 将要移除的(方式二)
    /// </summary>
    protected List<RevolveDelegate> m_removeList;
    /// <summary>
    /// 查询执行体
    /// </summary>
    protected Dictionary<RevolveDelegate, StarsEngineRunItemData> m_linker;
    /// <summary>
    /// 是否脏了
    /// </summary>
    protected bool m_isDirty = true;
    /// <summary>
    /// 构造
    /// </summary>
    public StarsEngine(int priority)
    {
        m_map = new Dictionary<int, List<StarsEngineRunItemData>>();
        m_accompanyingKey = new List<int>();
        m_linker = new Dictionary<RevolveDelegate, StarsEngineRunItemData>();
        m_addList = new List<StarsEngineRunItemData>();
        m_removeList = new List<RevolveDelegate>();
        this.priority = priority;
        // Each engine stays in this static list for the life of the program, kept in ascending
        // priority order; RemoveAll does not take it out.
        driverList.Add(this);
        driverList.Sort(RunnerPriorityCompare);
    }
    /// <summary>
    /// 清空
    /// </summary>
    public void RemoveAll()
    {
        // Pending adds and removes are dropped too, but starsEngineMap keeps pointing IStarsForce
        // objects at this engine.
        m_linker.Clear();
        m_map.Clear();
        m_accompanyingKey.Clear();
        m_addList.Clear();
        m_removeList.Clear();
    }
    /// <summary>
    /// 睡眠
    /// </summary>
    public void Sleep()
    {
        // A sleeping engine's CoreRun returns at once, so queued adds and removals also wait until
        // WakeUp.
        m_isSleep = true;
    }
    /// <summary>
    /// 唤醒
    /// </summary>
    public void WakeUp()
    {
        m_isSleep = false;
    }
    /// <summary>
    /// 骑动并绑定优先级(方式一)
    /// </summary>
    public void Drive(IStarsForce isf, int priority)
    {
        // Delegates built from the same method on the same object compare equal, so every later
        // isf.Revolve lookup finds this entry; the map then records this engine, replacing any
        // engine that drove isf before.
        DriveMethod(isf.Revolve, priority);
        starsEngineMap[isf] = this;
    }
    /// <summary>
    /// 骑动并绑定默认优先级(方式一)
    /// </summary>
    public void Drive(IStarsForce isf)
    {
        // 10000 puts the entry after lower priorities such as 0 or 100 in the same engine.
        Drive(isf, 10000);
    }
    /// <summary>
    /// 判断是否已经骑动了(方式一)
    /// </summary>
    public bool ContainDrive(IStarsForce isf)
    {
        // Stays true for an entry queued for removal until the end of the next CoreRun.
        return m_linker.ContainsKey(isf.Revolve);
    }
    /// <summary>
    /// 查询骑动体(方式一)
    /// </summary>
    public StarsEngineRunItemData GetDrive(IStarsForce isf)
    {
        if (m_linker.ContainsKey(isf.Revolve)  == true)
        {
            return m_linker[isf.Revolve];
        }
        return null;
    }
    /// <summary>
    /// 结束骑动(方式一)
    /// </summary>
    public void RemoveDrive(IStarsForce isf)
    {
        RemoveDriveMethod(isf.Revolve);
        // The mapping is dropped only if it points here, so removing from another engine leaves a
        // newer registration intact.
        if (starsEngineMap.ContainsKey(isf) && starsEngineMap[isf] == this)
        {
            starsEngineMap.Remove(isf);
        }
    }
    /// <summary>
    /// 骑动体睡眠(方式一)
    /// </summary>
    public void DriveSleep(IStarsForce isf)
    {
        // The entry stays filed and is skipped while inactive; an unknown isf is ignored.
        if (m_linker.ContainsKey(isf.Revolve) == true)
        {
            m_linker[isf.Revolve].activation = false;
        }
    }
    /// <summary>
    /// 骑动体唤醒(方式一)
    /// </summary>
    public void DriveWakeUp(IStarsForce isf)
    {
        if (m_linker.ContainsKey(isf.Revolve) == true)
        {
            m_linker[isf.Revolve].activation = true;
        }
    }
    /// <summary>
    /// 骑动体睡眠(方式二)
    /// </summary>
    public void MethodSleep(RevolveDelegate revolveDelegate)
    {
        if (m_linker.ContainsKey(revolveDelegate) == true)
        {
            m_linker[revolveDelegate].activation = false;
        }
    }
    /// <summary>
    /// 骑动体唤醒(方式二)
    /// </summary>
    public void MethodWakeUp(RevolveDelegate revolveDelegate)
    {
        if (m_linker.ContainsKey(revolveDelegate) == true)
        {
            m_linker[revolveDelegate].activation = true;
        }
    }
    /// <summary>
    /// 骑动并绑定优先级(方式二)
    /// </summary>
    public void DriveMethod(RevolveDelegate revolveDelegate, int priority)
    {
        // Driving a known delegate again reactivates it and cancels a queued removal, so a remove
        // then drive within one frame keeps the entry.
        if (m_linker.ContainsKey(revolveDelegate))
        {
            StarsEngineRunItemData thisIsfDriveData = m_linker[revolveDelegate];
            thisIsfDriveData.activation = true;
            if (thisIsfDriveData.priority != priority)
            {
                // A priority change takes a filed entry out of its old bucket now and queues it to
                // be filed under the new priority on the next CoreRun; an entry still queued only
                // takes the new priority.
                if (m_addList.IndexOf(thisIsfDriveData) < 0)
                {
                    // A filed entry always has a bucket, so this lookup cannot miss.
                    List<StarsEngineRunItemData> nowList = m_map[thisIsfDriveData.priority];
                    nowList.Remove(thisIsfDriveData);
                    m_addList.Add(thisIsfDriveData);
                }
                thisIsfDriveData.priority = priority;
                m_isDirty = true;
            }
            int removeIndex = m_removeList.IndexOf(revolveDelegate);
            if (removeIndex >= 0)
            {
                m_removeList.RemoveAt(removeIndex);
            }
        }
        else
        {
            // The entry is linked at once, so lookups, sleep and removal work before the next
            // CoreRun files it.
            StarsEngineRunItemData stars = new StarsEngineRunItemData(revolveDelegate, priority);
            m_addList.Add(stars);
            m_linker[revolveDelegate] = stars;
            m_isDirty = true;
        }
    }
    /// <summary>
    /// 结束骑动(方式二)
    /// </summary>
    public void RemoveDriveMethod(RevolveDelegate revolveDelegate)
    {
        // The entry is skipped from now on and leaves the map and its bucket only at the end of
        // the next CoreRun; repeated calls queue it once.
        if (m_linker.ContainsKey(revolveDelegate) == true)
        {
            StarsEngineRunItemData stars = m_linker[revolveDelegate];
            stars.activation = false;
            if (m_removeList.IndexOf(revolveDelegate) < 0)
            {
                m_removeList.Add(revolveDelegate);
            }
        }
    }
    /// <summary>
    /// 执行
    /// </summary>
    public void CoreRun()
    {
        // A sleeping engine runs, files and removes nothing.
        if (m_isSleep == true)
        {
            return;
        }
        if (m_isDirty == true)
        {
            // Set only when a priority value is seen for the first time, which is the only case
            // needing the key list re-sorted.
            bool cdirty = false;
            for (int i = 0; i < m_addList.Count; i++)
            {
                StarsEngineRunItemData stars = m_addList[i];
                int nowpriority = stars.priority;
                if (m_accompanyingKey.IndexOf(nowpriority) < 0)
                {
                    m_accompanyingKey.Add(nowpriority);
                    cdirty = true;
                }
                if (m_map.ContainsKey(nowpriority) == false)
                {
                    m_map[nowpriority] = new List<StarsEngineRunItemData>();
                }

                List<StarsEngineRunItemData> nowlist = m_map[nowpriority];

                nowlist.Add(stars);
            }
            if (cdirty == true)
            {
                // Keys 100, 0, 50 become 0, 50, 100, so priority 0 runs first.
                m_accompanyingKey.Sort(RunItemDataPriorityCompare);
            }
            m_addList.Clear();
            m_isDirty = false;
        }
        // Buckets run in ascending priority and entries within a bucket in filing order. An entry
        // driven during a callback lands in m_addList and first runs on the next CoreRun.
        for (int i = 0; i < m_accompanyingKey.Count; i++)
        {
            int accompanyingPriority = m_accompanyingKey[i];
            List<StarsEngineRunItemData> list = m_map[accompanyingPriority];
            // list.Count is read each pass, since a callback can shrink this bucket.
            for (int j = 0; j < list.Count; j++)
            {
                StarsEngineRunItemData stars = list[j];
                if (stars.activation)
                {
                    stars.revolveDelegate();
                    // An entry re-driven under another priority during the call leaves this
                    // bucket, and the entries after it move up one slot.
                    if (j >= list.Count || list[j] != stars)
                    {
                        // With bucket [A, B, C] and A moved during its call, the list is [B, C]; j
                        // goes back to -1 and then 0, so B runs next.
                        j--;
                    }
                }
            }
        }
        // Removals run after every callback of this run, so an entry removed during its own call
        // is not skipped by the loop above.
        for (int i = 0; i < m_removeList.Count; i++)
        {
            RevolveDelegate removeItem = m_removeList[i];
            if (m_linker.ContainsKey(removeItem))
            {
                StarsEngineRunItemData removeData = m_linker[removeItem];
                if (m_map.ContainsKey(removeData.priority) == false)
                {
                    Debug.Log(m_accompanyingKey.IndexOf(removeData.priority)+"   "+removeItem.Target);
                }
                List<StarsEngineRunItemData> removeList = m_map[removeData.priority];
                removeList.Remove(removeData);
                // Empty buckets and their priority keys are kept and reused.
                m_linker.Remove(removeItem);
            }
        }
        m_removeList.Clear();
        // The only place this static is set: it holds the priority of the last engine that
        // finished CoreRun.
        nowPriorityInFrame = priority;
    }
    /// <summary>
    /// 优先级比较
    /// </summary>
    public int RunItemDataPriorityCompare(int x, int y)
    {
        // Subtraction gives an ascending sort: x = 0, y = 100 returns -100, so 0 sorts first.
        return x - y;
    }
    /// <summary>
    /// 引擎优先级比较
    /// </summary>
    public int RunnerPriorityCompare(StarsEngine x, StarsEngine y)
    {
        return x.priority - y.priority;
    }


    #region 公共用法
    /// <summary>
    /// 所有引擎
    /// </summary>
    protected static List<StarsEngine> driverList = new List<StarsEngine>();
    /// <summary>
    /// 存储IStarsForce和engine的对应关系(方式一公共用法)
    /// </summary>
    protected static Dictionary<IStarsForce, StarsEngine> starsEngineMap = new Dictionary<IStarsForce, StarsEngine>();
    /// <summary>
    /// 方式一公共用法
    /// </summary>
    public static void DriveWakeUpStatic(IStarsForce isf)
    {
        // Reaches the engine that last drove isf; an isf that was never driven is ignored.
        if (starsEngineMap.ContainsKey(isf))
        {
            StarsEngine stars = starsEngineMap[isf];
            stars.DriveWakeUp(isf);
        }
    }
    /// <summary>
    /// 方式一公共用法
    /// </summary>
    public static void RemoveDriveStatic(IStarsForce isf)
    {
        if (starsEngineMap.ContainsKey(isf))
        {
            StarsEngine stars = starsEngineMap[isf];
            // RemoveDrive also deletes this mapping, so a later static call on isf does nothing.
            stars.RemoveDrive(isf);
        }
    }
    /// <summary>
    /// 方式一公共用法
    /// </summary>
    public static void DriveSleepStatic(IStarsForce isf)
    {
        if (starsEngineMap.ContainsKey(isf))
        {
            StarsEngine stars = starsEngineMap[isf];
            stars.DriveSleep(isf);
        }
    }
    #endregion
}
