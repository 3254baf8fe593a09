/*
 * Holds the player's progress in a SkyGameData kept by a singleton manager. Init builds defaults
 * and then replaces them with any values found in PlayerPrefs. Getters read from memory. Some
 * setters save immediately while others wait for the next SaveData. SaveData writes every key back
 * and broadcasts "IsHasAllHero" so the UI's indicator refreshes. Init must run before any getter
 * or setter, and UnInit sets the data to null again.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using GameSkyLibrary;
using proto_sg;
using GameConfigData;
using System.Linq;

public class SkyGameDataManager : Singleton<SkyGameDataManager>
{
    private SkyGameData m_skyGameData;

    public void AddHeroID(int id)
    {
        if (!IsHasHero(id))
        {
            m_skyGameData.heroIDs.Add(id);
        }
    }

    public double GetAwardStartTime()
    {
        return m_skyGameData.awardStartTime;
    }

    public int GetHighScore()
    {
        return m_skyGameData.highScore;
    }

    public int GetMoney()
    {
        return m_skyGameData.money;
    }

    public uint GetCurrentHeroID()
    {
        return (uint)m_skyGameData.currentHeroID;
    }

    /// <summary>
    /// Picks a random configured hero that is not owned, leaving out 10006, or returns -1 when none
    /// remain.
    /// </summary>
    public int GetNoneHeroID()
    {
        List<int> noneHeros = new List<int>();
        foreach (var hero in ConfigData.CFG_Sky_Hero)
        {
            if (!IsHasHero((int)hero.Key))
            {
                noneHeros.Add((int)hero.Key);
            }
        }
        noneHeros.Remove(10006);
        if(noneHeros.Count == 0)
        {
            return -1;
        }
        return noneHeros[UnityEngine.Random.Range(0, noneHeros.Count)];
    }

    /// <summary>
    /// Returns 10006 only while that hero is not owned, otherwise -1.
    /// </summary>
    public int GetBuyHeroID()
    {
        if(m_skyGameData.heroIDs.IndexOf(10006) == -1)
        {
            return 10006;
        }
        return -1;
    }

    public bool IsHasAllHero()
    {
        var heros = ConfigData.CFG_Sky_Hero;
        foreach (var hero in heros)
        {
            if (!m_skyGameData.heroIDs.Contains((int)hero.Key))
            {
                return false;
            }
        }
        return true;
    }

    public override void Init()
    {
        base.Init();
        // The constructor's defaults apply for any key PlayerPrefs lacks.
        m_skyGameData = new SkyGameData();
        m_skyGameData.highScore = PlayerPrefs.GetInt("High_Score");
        m_skyGameData.money = PlayerPrefs.GetInt("Has_Gold");
        m_skyGameData.isBuyCAD = PlayerPrefs.GetInt("QuGuangGao") == 1;
        // The fallback is the constructor's 10001, so a missing key keeps hero 10001.
        m_skyGameData.currentHeroID = PlayerPrefs.GetInt("CurrentHeroID", m_skyGameData.currentHeroID);
        // With no saved start time, the constructor's value of now minus AwardTime remains, so the
        // countdown computes 0 and the award is available on first run.
        if (!string.IsNullOrEmpty(PlayerPrefs.GetString("Award_Start_Time")))
        {
            m_skyGameData.awardStartTime = double.Parse(PlayerPrefs.GetString("Award_Start_Time"));
        }
        string heroIDS = PlayerPrefs.GetString("HeroIDs");
        if (!string.IsNullOrEmpty(heroIDS))
        {
            // Saved text such as "10001_10003_" splits with a trailing empty entry, which is
            // skipped. Duplicates are ignored, and int.Parse throws on any non-numeric entry.
            string[] strs = heroIDS.Split('_');
            for (int i = 0; i < strs.Length; i++)
            {
                if (!string.IsNullOrEmpty(strs[i]))
                {
                    int id = int.Parse(strs[i]);
                    if (m_skyGameData.heroIDs.IndexOf(id) == -1)
                    {
                        m_skyGameData.heroIDs.Add(id);
                    }
                }
            }
        }
    }

    public bool IsHasHero(int id)
    {
        return m_skyGameData.heroIDs.IndexOf(id) > -1;
    }

    public void SetHighScore(int score)
    {
        // Overwrites the stored score without comparing it and saves at once.
        m_skyGameData.highScore = score;
        SaveData();
    }

    public void SetCurrentHeroID(int id)
    {
        // Not saved here; the change persists on the next SaveData, as with AddHeroID and
        // SetAwardTime.
        m_skyGameData.currentHeroID = id;
    }

    public void SetGold(int count)
    {
        // Adds count to the balance, so a negative count spends, then saves.
        m_skyGameData.money += count;
        SaveData();
    }

    public void SetAwardTime()
    {
        m_skyGameData.awardStartTime = Utility.GetTimeStamp(true);
    }

    public void SaveData()
    {
        PlayerPrefs.SetInt("High_Score", m_skyGameData.highScore);
        PlayerPrefs.SetInt("Has_Gold", m_skyGameData.money);
        PlayerPrefs.SetInt("QuGuangGao", m_skyGameData.isBuyCAD ? 1 : 0);
        PlayerPrefs.SetString("Award_Start_Time", m_skyGameData.awardStartTime.ToString());
        PlayerPrefs.SetInt("CurrentHeroID", m_skyGameData.currentHeroID);
        string str = string.Empty;
        for (int i = 0; i < m_skyGameData.heroIDs.Count; i++)
        {
            // Each ID is followed by "_", e.g. [10001, 10003] becomes "10001_10003_", which Init's
            // split reads back.
            str += m_skyGameData.heroIDs[i].ToString() + "_";
        }
        PlayerPrefs.SetString("HeroIDs", str);

        // Broadcast on every save, so SkyGameUI refreshes its indicator whether or not the hero
        // list changed.
        Singleton<EventRouter>.Instance.BroadCastEvent("IsHasAllHero");
    }

    public override void UnInit()
    {
        base.UnInit();
        m_skyGameData = null;
    }
}

public class SkyGameData
{
    // 最高分数
    public int highScore;
    // 金币
    public int money;
    public List<int> heroIDs;
    // 是否去除广告
    public bool isBuyCAD;
    public double awardStartTime;
    // 当前英雄ID
    public int currentHeroID;
    /// <summary>
    /// Defaults: hero 10001 current and owned, and an award start one full AwardTime in the past.
    /// </summary>
    public SkyGameData()
    {
        currentHeroID = 10001;
        awardStartTime = Utility.GetTimeStamp(true) - SkyGlobal.AwardTime;
        heroIDs = new List<int>();
        heroIDs.Add(10001);
    }

    /// <summary>
    /// Copies a protobuf SkyData record. The hero list is replaced, not merged.
    /// </summary>
    public void Clone(SkyData skyData)
    {
        highScore = skyData.high_score;
        money = skyData.has_golds;
        heroIDs = new List<int>();
        for (int i = 0; i < skyData.has_playerID.Count; i++)
        {
            heroIDs.Add(skyData.has_playerID[i]);
        }
        isBuyCAD = skyData.buy_quguanggao;
        awardStartTime = skyData.award_start_time;
        currentHeroID = skyData.current_hero_id;
    }
}
