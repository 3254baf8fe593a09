/*
 * Loads the level data tree (PSky) from a protobuf resource and indexes it by level ID, by
 * difficulty, and by level and line ID; it rebuilds those indexes from level_all after every save
 * or delete. On the play side, UnInit fills the difficulty queues from CFG_Sky_Level, and
 * GetStartLevel and GetRandomLevel then consume them, recording which level ID each level number
 * used. On the editor side, levels, lines and points are created, looked up, edited in place and
 * deleted, and SaveData and DeleteLevel write the whole tree back under
 * Application.dataPath/Resources. Init must run before any lookup, and UnInit before
 * GetRandomLevel, because only UnInit fills the queues.
 */
using ResourceLibrary;
using UnityEngine;
using System;
using ProtoBuf;
using System.IO;
using System.Collections.Generic;

using proto_sg;

namespace GameSkyLibrary
{
    public class SkyDataManager : Singleton<SkyDataManager>
    {
        /// <summary>
        /// Used both as the resource key when loading and as the file name under Resources when
        /// writing.
        /// </summary>
        const string SavePath = "gamesky.bytes";

        /// <summary>
        /// Keyed by the res field of each CFG_Sky_Game entry; each value is an empty GameObject
        /// placed at the origin of Canvas/Scene, which pooled objects such as clouds reparent to.
        /// </summary>
        public Dictionary<string, Transform> UseParentResMap;//使用地图时的父节点

        /// <summary>
        /// Root of the loaded data, read only once; level_all is the single source from which every
        /// index below is rebuilt.
        /// </summary>
        PSky m_pskyLevelData; 
       
        int m_levelID = 4;

        /// <summary>
        /// m_allLevelID holds the nonzero level IDs in level_all order; m_diffLevelID maps each
        /// difficulty to its level IDs, including ID 0.
        /// </summary>
        List<int> m_allLevelID = new List<int>();
        Dictionary<int, List<int>> m_diffLevelID = new Dictionary<int, List<int>>();

        int m_currentTableID = 1001;

        /// <summary>
        /// Parallel lists of a difficulty and how many draws remain for it; GetRandomLevel consumes
        /// them from the front until they are empty.
        /// </summary>
        List<int> m_diffLevel = new List<int>();
        List<int> m_diffLevelCount = new List<int>();

        /// <summary>
        /// Template copied from the last CFG_Sky_Level entry; it is never consumed, only copied
        /// into the working lists below.
        /// </summary>
        List<int> m_xunHuanDiff = new List<int>();
        List<int> m_xunHuanDiffCount = new List<int>();

        /// <summary>
        /// Working copy used once the first queue is exhausted; its counts are decremented and it
        /// is refilled from the template when it empties.
        /// </summary>
        List<int> m_xunHuanCatchDiff = new List<int>();
        List<int> m_xunHuanCatchDiffCount = new List<int>();

        /// <summary>
        /// The PLine_One values are the same instances held in level_all, so an edit made through
        /// either path shows in both.
        /// </summary>
        Dictionary<int, PLevel_One> m_allLevelData = new Dictionary<int, PLevel_One>();
        Dictionary<int, Dictionary<int, PLine_One>> m_allLevelToLineData = new Dictionary<int, Dictionary<int, PLine_One>>();

        /// <summary>
        /// Maps a level number in a run to the level ID that was chosen for it; GetStartLevel
        /// clears it.
        /// </summary>
        Dictionary<int, int> m_allUseLevelID=new Dictionary<int,int>();
        /// <summary>
        /// Maps a level number to point number to recorded position; UnInit clears it.
        /// </summary>
        Dictionary<int, Dictionary<int, Vector2>> m_allUseLevelToPointPos = new Dictionary<int, Dictionary<int, Vector2>>();

        public override void Init()
        {
            Transform canvasScene = GameObject.Find("Canvas/Scene").transform;
            // Keeps the Canvas that owns Scene alive across scene loads, which is why the holders
            // are built only once.
            GameObject.DontDestroyOnLoad(canvasScene.parent.gameObject);
            // The holders are made on the first call only; later calls keep them.
            if (UseParentResMap == null)
            {
                UseParentResMap = new Dictionary<string, Transform>();
                foreach (var item in GameConfigData.ConfigData.CFG_Sky_Game)
                {
                    GameObject holder = new GameObject(item.Value.res);
                    // Add throws if two config entries share the same res.
                    UseParentResMap.Add(item.Value.res, holder.transform);
                    UseParentResMap[item.Value.res].parent = canvasScene;
                    UseParentResMap[item.Value.res].localPosition = Vector3.zero;
                }
            }
            // Only the first Init reads the file; later calls reindex the in-memory tree, which
            // keeps any unsaved edits.
            if (m_pskyLevelData==null)//地图数据为空时重新读取地图数据
			{
                // If the resource is missing or is not a BinaryObject, an empty PSky is used and
                // every index ends up empty.
                BinaryObject so = ResourceManager.GetInstance().GetResource(SavePath, typeof(object), ResourceType.Numeric, false, true).content as BinaryObject;
                if (so != null)
                {
                    byte[] temp = so.Data;
                    MemoryStream ms = new MemoryStream(temp);
                    m_pskyLevelData = Serializer.Deserialize<PSky>(ms);
                } 
                else
                {
                    m_pskyLevelData = new PSky();
                }
            }

            // The indexes are replaced with new collections, so lists handed out earlier, such as
            // the one from GetAllLevelID, stop reflecting them.
            m_diffLevelID = new Dictionary<int, List<int>>();
            m_allLevelID = new List<int>();
            m_allLevelData = new Dictionary<int, PLevel_One>();
            m_allLevelToLineData = new Dictionary<int, Dictionary<int, PLine_One>>();
            for (int i = 0; i < m_pskyLevelData.level_all.Count; i++)
            {
                int LevelID = m_pskyLevelData.level_all[i].ID;
                // ID 0 stays out of m_allLevelID but is still indexed by difficulty and in
                // m_allLevelData, where GetStartLevel reads it.
                if (LevelID != 0)
                {
                    m_allLevelID.Add(LevelID);
                }

                if (!m_diffLevelID.ContainsKey(m_pskyLevelData.level_all[i].difficulty))
                {
                    m_diffLevelID.Add(m_pskyLevelData.level_all[i].difficulty, new List<int>());
                }
                m_diffLevelID[m_pskyLevelData.level_all[i].difficulty].Add(LevelID);

                // Add throws on a duplicate level ID, and the inner Add throws on a duplicate line
                // ID within one level.
                m_allLevelData.Add(LevelID, m_pskyLevelData.level_all[i]);
                m_allLevelToLineData.Add(LevelID, new Dictionary<int, PLine_One>());
                for (int j = 0; j < m_pskyLevelData.level_all[i].line_all.Count; j++)
                {
                    PLine_One OneLine = m_pskyLevelData.level_all[i].line_all[j];
                    m_allLevelToLineData[LevelID].Add(OneLine.ID,OneLine);
                }
            }

            SkyGlobal.S_GameSkyState = GameSkyState.None;
        }

		public override void UnInit()
		{
            m_allUseLevelToPointPos.Clear();
            m_diffLevel.Clear();
            m_diffLevelCount.Clear();

            m_xunHuanDiff.Clear();
            m_xunHuanDiffCount.Clear();

            m_xunHuanCatchDiff.Clear();
            m_xunHuanCatchDiffCount.Clear();

            // j counts the entries, so only the last entry in enumeration order feeds the
            // template. Example: tables [(1,3)] then [(2,2)] give m_diffLevel [1,2], counts [3,2],
            // and the template [2] with count [2].
            int j = 0;
            foreach (var item in GameConfigData.ConfigData.CFG_Sky_Level)
            { 
                j++;
                for (int i = 0; i < item.Value.levelArraryTable.Count; i++)
                {
                    m_diffLevel.Add((int)item.Value.levelArraryTable[i].diff);
                    m_diffLevelCount.Add((int)item.Value.levelArraryTable[i].count);
                }
                if (j == GameConfigData.ConfigData.CFG_Sky_Level.Count)
                {
                    for (int i = 0; i < item.Value.levelArraryTable.Count; i++)
                    {
                        m_xunHuanDiff.Add((int)item.Value.levelArraryTable[i].diff);
                        m_xunHuanDiffCount.Add((int)item.Value.levelArraryTable[i].count);
                    }
                }
            }

            // Seeds the working copy with the template's values; the ints are copied, so
            // decrements never touch the template.
            for (int i = 0; i < m_xunHuanDiff.Count; i++)
            { 
                m_xunHuanCatchDiff.Add(m_xunHuanDiff[i]);
            }
            for (int i = 0; i < m_xunHuanDiffCount.Count; i++)
            {
                m_xunHuanCatchDiffCount.Add(m_xunHuanDiffCount[i]);
            }
		}

        public void AddUsePointPosition(int levelNumber, int pointNumber, Vector2 pos) //添加使用过的加点位置
        {
            if (!m_allUseLevelToPointPos.ContainsKey(levelNumber))
            {
                m_allUseLevelToPointPos.Add(levelNumber, new Dictionary<int, Vector2>());
            }
            // Add throws if the same point number is recorded twice for one level number before
            // UnInit clears the map.
            m_allUseLevelToPointPos[levelNumber].Add(pointNumber, pos);
        }
        //获取PLevel_One对象
        public PLevel_One GetStartLevel()
        {
            if (m_pskyLevelData != null)
            {
                // Starts a new run: level number 1 is mapped to level ID 0, and the level with ID
                // 0 is returned, so the data must contain that level.
                m_allUseLevelID.Clear();
                m_allUseLevelID.Add(1, 0);
                int startLevelID = 0;
                return m_allLevelData[startLevelID];
            }
            return default(PLevel_One);
        }
        //获取PLevel_One对象
        public PLevel_One GetRandomLevel(int number)
        {
            if (m_pskyLevelData != null)
            {
                //二级随机地图数据
                int _diff = 1;
                // Example, with queues [1,2] and counts [3,2]: calls 1 to 3 draw difficulty 1,
                // calls 4 and 5 draw difficulty 2, and from then on the working copy is drawn from
                // and refilled from the template.
                if (m_diffLevelCount.Count > 0)
                {

                    _diff = m_diffLevel[0];

                    m_diffLevelCount[0]--;
                    if (m_diffLevelCount[0] <= 0)
                    {
                        m_diffLevel.RemoveAt(0);
                        m_diffLevelCount.RemoveAt(0);

                    }
                }
                else
                {

                    _diff = m_xunHuanCatchDiff[0];
                    m_xunHuanCatchDiffCount[0]--;
                    if (m_xunHuanCatchDiffCount[0] <= 0)
                    {
                        m_xunHuanCatchDiff.RemoveAt(0);
                        m_xunHuanCatchDiffCount.RemoveAt(0);
                    }


                    if (m_xunHuanCatchDiff.Count <= 0)
                    {
                        for (int i = 0; i < m_xunHuanDiff.Count; i++)
                        {
                            m_xunHuanCatchDiff.Add(m_xunHuanDiff[i]);
                        }
                        for (int i = 0; i < m_xunHuanDiffCount.Count; i++)
                        {
                            m_xunHuanCatchDiffCount.Add(m_xunHuanDiffCount[i]);
                        }
                    }
                } 

                // The int overload of Random.Range excludes its upper bound, so this is a uniform
                // pick among that difficulty's level IDs; it requires the difficulty to have at
                // least one level.
                int _randomIndex = UnityEngine.Random.Range(0, m_diffLevelID[_diff].Count);
                int _ID = m_diffLevelID[_diff][_randomIndex];

                // Add throws if this number is already recorded; only GetStartLevel's Clear allows
                // the same numbers to be reused.
                m_allUseLevelID.Add(number, _ID);

                return m_allLevelData[_ID];
            }
            return default(PLevel_One);
        }

        public int GetLevelID(int levelNumber)
        {
            // Throws KeyNotFoundException if no level was recorded for this number.
            return m_allUseLevelID[levelNumber];
        }
        //获取PLevel_One对象
        public PLevel_One GetUseLevel(int levelNumber)
        {
            return m_allLevelData[m_allUseLevelID[levelNumber]];
        }
        //获取之前点的位置
        public Vector2 GetUsePointPosition(int levelNumber, int id)
        {
            // A missing entry returns Vector2.zero, which callers cannot tell apart from a stored
            // zero position.
            if (!m_allUseLevelToPointPos.ContainsKey(levelNumber) || !m_allUseLevelToPointPos[levelNumber].ContainsKey(id))
            {
                return Vector2.zero;
            }
            else
            {
                return m_allUseLevelToPointPos[levelNumber][id];
            }
        }
        //获得线上之后的点ID
        public List<int> GetLineLaterPoint(int levelid,int lineid,int pointid)
        {
            PLine_One line = GetLineOneData(levelid, lineid);
            List<int> laterpoint = new List<int>();
            // Keeps every point ID at or above pointid, including pointid itself, in the line's
            // list order.
            for (int i = 0; i < line.points.Count; i++)
            {
                if (line.points[i].ID >= pointid)
                {
                    laterpoint.Add(line.points[i].ID);
                }
            }
            return laterpoint;
        }
	//--------------------------编辑界面数据操作-----------------------
        public void AddLineData(int levelID, PLine_One lineData)
        {
           // GetLevelOneData creates the level if it does not exist. The new line is attached to
           // the live level object but reaches the file only through SaveData.
           PLevel_One Level= GetLevelOneData(levelID);
           Level.line_all.Add(lineData);

           // Add throws if the line ID already exists for this level.
           m_allLevelToLineData[levelID].Add(lineData.ID, lineData);
        }
        public void AddPointData(int levelID, int lineID, PPoint_One pointData)
        {
            PLine_One line = GetLineOneData(levelID, lineID);
            // No duplicate check is done here; IsAddPointToLine is the check.
            line.points.Add(pointData);
        }

        public PLevel_One CreateLevelData(int levelID)
        {
            //创建一个新的Level 添加至表和Line中

            m_allLevelToLineData.Add(levelID, new Dictionary<int, PLine_One>());

            PLevel_One Level = new PLevel_One();
            Level.ID = levelID;
            PLine_One Line = CreateLineFData(levelID);
            // A new level starts with one line holding point 1 at the origin, with dir 2 and len
            // 120. The level is not added to level_all or the difficulty index until SaveData.
            PPoint_One Point = CreatePointData(1, Vector2.zero, 2, 120);
            Line.points.Add(Point);

            m_allLevelID.Add(levelID);
            m_allLevelData.Add(levelID, Level);
            m_allLevelData[levelID].line_all.Add(Line);

            m_allLevelToLineData[levelID].Add(Line.ID, Line);
            return Level;
        }
        public PLine_One CreateLineFData(int levelID)
        {
            //创建一个新的Line
            PLine_One Line = new PLine_One();
            int lineID = 1;
            for (; m_allLevelToLineData[levelID].ContainsKey(lineID); )
            {
                lineID++;
            }
            Line.ID = lineID;
            return Line;
        }

        public PPoint_One CreatePointData(int pointID, Vector2 pos,int dir,int len)
        {
            PPoint_One Point = new PPoint_One();
            Point.ID = pointID;
            Point.dir = dir;
            Point.len = len;
            // The Unity vector is copied into the protobuf PVector2 type that is serialized.
            Point.pos = new PVector2();
            Point.pos.x = pos.x;
            Point.pos.y = pos.y;
            return Point;
        }

        public bool DeleteLevel(int levelID)//地图删除
        {
            int index = m_pskyLevelData.level_all.FindIndex((PLevel_One l) =>
            {
                return l.ID == levelID;
            });
            // A level created but never saved is not in level_all; the rebuild below drops it.
            if (index >= 0)
            {
                m_pskyLevelData.level_all.RemoveAt(index);
            }

            // Same rebuild as in Init; any level created but not yet saved is dropped from the
            // indexes.
            m_diffLevelID.Clear();
            m_allLevelID.Clear();
            m_allLevelData.Clear();
            m_allLevelToLineData.Clear();
            for (int i = 0; i < m_pskyLevelData.level_all.Count; i++)
            {
                int LevelID = m_pskyLevelData.level_all[i].ID;
                if (LevelID != 0)
                {
                    m_allLevelID.Add(LevelID);
                }
                if (!m_diffLevelID.ContainsKey(m_pskyLevelData.level_all[i].difficulty))
                {
                    m_diffLevelID.Add(m_pskyLevelData.level_all[i].difficulty, new List<int>());
                }
                m_diffLevelID[m_pskyLevelData.level_all[i].difficulty].Add(LevelID);

                m_allLevelData.Add(LevelID, m_pskyLevelData.level_all[i]);
                m_allLevelToLineData.Add(LevelID, new Dictionary<int, PLine_One>());
                for (int j = 0; j < m_pskyLevelData.level_all[i].line_all.Count; j++)
                {
                    PLine_One OneLine = m_pskyLevelData.level_all[i].line_all[j];
                    m_allLevelToLineData[LevelID].Add(OneLine.ID, OneLine);
                }
            }
            // Writes the whole tree over the file at once, so every edit made in memory is written
            // too, not only the deletion.
            ProtobufSerializer<PSky>.Serialize( m_pskyLevelData, Application.dataPath + "/Resources/" + SavePath);
            return true;
        }

        public void DeleteLine(int levelID,int lineID)//线删除
        {
            PLevel_One level = GetLevelOneData(levelID);
            // Removes the line from the level only; DeletePoint removes it from the line index
            // afterwards.
            level.line_all.RemoveAt(level.line_all.FindIndex((PLine_One l) =>
            {
                return l.ID == lineID;
            }));
        }

        public void DeletePoint(int levelID,int lineID,int pointID)//点删除
        {
            PLine_One line = GetLineOneData(levelID, lineID);
            if (line == null)
            {
                return;
            }
            int index = line.points.FindIndex((PPoint_One p) =>
            {
                return p.ID == pointID;
            });
            line.points.RemoveAt(index);
            // Removing a line's last point removes the line itself from both the level and the
            // index.
            if (line.points.Count == 0)
            {
                DeleteLine(levelID,lineID);
                m_allLevelToLineData[levelID].Remove(lineID);
            }
        }

        public void DeleteElement(int levelID, int elementID)//物件删除
        {
            PLevel_One level = GetLevelOneData(levelID);
            level.element_all.RemoveAt(level.element_all.FindIndex((PElement e) =>
            {
                return e.ID == elementID;
            }));
        }
        public List<int> GetAllLevelID()//获取所有地图有表中的关卡ID
        {
            // Returns the live list; SaveData and DeleteLevel clear and refill this same instance,
            // while Init replaces it.
            return m_allLevelID;
        }

        public List<int> GetAllLineID(int levelID)//获取该地图下的Line关卡Id
        {
            List<int> LineID = new List<int>();
            if (m_allLevelToLineData.ContainsKey(levelID))
            {
                // The IDs come out in dictionary enumeration order.
                foreach (var item in m_allLevelToLineData[levelID])
                {
                    LineID.Add(item.Value.ID);
                }

            }
            return LineID;
        }

        public List<int> GetAllPointID(int levelID,int lineID)
        {
            // An unknown level or line yields an empty list.
            List<int> PointID = new List<int>();
            if (m_allLevelToLineData.ContainsKey(levelID) && m_allLevelToLineData[levelID].ContainsKey(lineID))
            {
                PLine_One Line = m_allLevelToLineData[levelID][lineID];
                for (int i = 0; i < Line.points.Count; i++)
                {
                    PointID.Add(Line.points[i].ID);
                }
                return PointID;
            }
            else
            {
                return PointID; 
            }
        }

        public PLevel_One GetLevelOneData(int levelID)//获取地图
        {
            // An unknown ID creates a new level with its default line, so a lookup can add data.
            if (!m_allLevelData.ContainsKey(levelID))
            {
                CreateLevelData(levelID);
            }
            return m_allLevelData[levelID];
        }
        public PLine_One GetLineOneData(int levelID, int lineID)//PLine_One();获取点环
        {
            if (m_allLevelToLineData.ContainsKey(levelID) && m_allLevelToLineData[levelID].ContainsKey(lineID))
            {
                return m_allLevelToLineData[levelID][lineID];
            }
            return null;
        }
        public PPoint_One GetPointOneData(int levelID, int lineID, int pointID)//PPoint_One(); 获取点
        {
            PLine_One line = GetLineOneData(levelID, lineID);
            if (line==null)
            {
                return null;
            }
            for (int i = 0; i < line.points.Count; i++)
            {
                if (line.points[i].ID == pointID)
                {
                    return line.points[i];
                }
            }
            return null;
        }
        //Pelement，这个类型
        public List<PElement> GetAllElement(int levelID)
        {
            PLevel_One level = GetLevelOneData(levelID);
            // Returns the live list, so changes to it edit the level directly.
            return level.element_all;
        }
        public List<PZhuangShi> GetAllZhuangShi(int levelID)
        {
            PLevel_One level = GetLevelOneData(levelID);
            return level.zhuangshi_all;
        }
		
		public bool IsAddPointToLine(int LevelID, int lineID, int pointID)
        {
            PLine_One line=GetLineOneData(LevelID, lineID);
            // Returns true only when no point on the line already uses pointID.
            for (int i = 0; i < line.points.Count; i++)
            {
                if (line.points[i].ID==pointID)
                {
                    return false;
                }
            }
            return true;
        }
		
		public void SetPointType(int levelID, int lineID, int pointID, PPoint_One.PointType pointType)
        {
            PPoint_One point = GetPointOneData(levelID, lineID, pointID);
            point.pointtype = pointType;
        }
		
        public void SetPointDir(int levelID, int lineID, int pointID, int dir)
        {
            PPoint_One point = GetPointOneData(levelID, lineID, pointID);
            point.dir = dir;
        }

        public void SetPointPos(int levelID, int lineID, int pointID, Vector2 pos)
        {
            PPoint_One point = GetPointOneData(levelID, lineID, pointID);
            // Each setter edits the point in place; the change is in memory until SaveData writes
            // it.
            point.pos = new PVector2()
            {
                x = pos.x,
                y = pos.y
            };
        }

        public void SetPointLen(int levelID, int lineID, int pointID, float len)
        {
            PPoint_One point = GetPointOneData(levelID, lineID, pointID);
            point.len = len;
        }

        public void SaveData(PLevel_One curLevelData)
        {
            if (m_pskyLevelData != null)
            {
                for (int i = 0; i < m_pskyLevelData.level_all.Count; i++)
                {
                    // A level with the same ID is removed, and curLevelData is appended at the
                    // end, so a replaced level moves to the last position in level_all.
                    if (m_pskyLevelData.level_all[i].ID==curLevelData.ID)
                    {
                        m_pskyLevelData.level_all.RemoveAt(i);
                        break;
                    }
                }
                m_pskyLevelData.level_all.Add(curLevelData);

                // Rebuild from level_all, which also drops any other created but unsaved level
                // from the indexes.
                m_diffLevelID.Clear();
                m_allLevelID.Clear();
                m_allLevelData.Clear();
                m_allLevelToLineData.Clear();
                for (int i = 0; i < m_pskyLevelData.level_all.Count; i++)
                {
                    int LevelID = m_pskyLevelData.level_all[i].ID;
                    if (LevelID != 0)
                    {
                        m_allLevelID.Add(LevelID);
                    }
                    if (!m_diffLevelID.ContainsKey(m_pskyLevelData.level_all[i].difficulty))
                    {
                        m_diffLevelID.Add(m_pskyLevelData.level_all[i].difficulty, new List<int>());
                    }
                    m_diffLevelID[m_pskyLevelData.level_all[i].difficulty].Add(LevelID);
                    m_allLevelData.Add(LevelID, m_pskyLevelData.level_all[i]);
                    m_allLevelToLineData.Add(LevelID, new Dictionary<int, PLine_One>());
                    for (int j = 0; j < m_pskyLevelData.level_all[i].line_all.Count; j++)
                    {
                        PLine_One OneLine = m_pskyLevelData.level_all[i].line_all[j];
                        m_allLevelToLineData[LevelID].Add(OneLine.ID, OneLine);
                    }
                }

                ProtobufSerializer<PSky>.Serialize(m_pskyLevelData, Application.dataPath + "/Resources/" + SavePath);
            }
        }
    }
}
