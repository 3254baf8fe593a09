/*
 * Runs an endless vertical stage built from level chunks and tracks the players moving through it.
 * GameStart clears pooled scene objects and SkyDataManager data, then lays out a start chunk and
 * two random chunks end to end, each shifted by the running total of chunk lengths. Each loaded
 * chunk's points, gold, obstacles and decorations are kept in maps keyed by a rolling level
 * number, so a chunk can be returned to its pools as a unit. While playing, Update makes the
 * lowest player the main one. When the camera passes a chunk boundary, Update streams in a new
 * chunk over several frames and recycles the oldest one.
 */
namespace GameSkyLibrary
{
    using proto_sg;
    using System.Collections;
    using System.Collections.Generic;
    using UnityEngine;

    public class SkyMain : MonoBehaviour
    {
        public bool isCanFuHuo;
        public static SkyMain Instance;
        /// <summary>
        /// Number given to the next chunk that is loaded; it runs from 1 to 9999 and then wraps
        /// back to 1.
        /// </summary>
        private int m_curLevelNumber;
        private PLevel_One m_cacheLevelData;
        private Dictionary<int, PLevel_One> m_allUseLevelData = new Dictionary<int, PLevel_One>();
        /// <summary>
        /// Level numbers of the resident chunks, oldest first; index 0 is the next chunk to be
        /// recycled.
        /// </summary>
        private List<int> m_allUseLevelNumber = new List<int>();
        /// <summary>
        /// Cumulative y offsets of chunk boundaries. The list starts at 0 and each load appends the
        /// previous last entry plus the chunk length, so lengths 1000 and 800 give [0, 1000, 1800].
        /// New content is always offset by the last entry, and the first entry is dropped when its
        /// chunk is recycled.
        /// </summary>
        private List<float> m_loadLevelPointAll = new List<float>();
        /// <summary>
        /// Per-chunk object lists keyed by level number. The loaders fill them, and
        /// RecycleLevel_One or ClearSceneWidget empties them.
        /// </summary>
        private Dictionary<int, List<SkyElementPoint>> m_skyElementLineMap = new Dictionary<int, List<SkyElementPoint>>();
        private Dictionary<int, List<GameObject>> m_skyObstacleMap = new Dictionary<int, List<GameObject>>();
        private Dictionary<int, List<GameObject>> m_skyGoldItemMap = new Dictionary<int, List<GameObject>>();
        private Dictionary<int, List<GameObject>> m_skyZhuangShiMap = new Dictionary<int, List<GameObject>>();
        /// <summary>
        /// Read by SkyMainCameraControl, which drifts the camera down at a quarter of this value
        /// per second.
        /// </summary>
        public float speed;
        public SkyObstacle heroHeadObstacle;
        public SkyPlayer player;
        public SkyPlayer revivePlayer;
        /// <summary>
        /// Ordered IDs of the living players, kept in step with the keys of survivalPlayers; this
        /// order decides ties when the main player is picked.
        /// </summary>
        public List<int> survivalPlayerIDs = new List<int>();
        public Dictionary<int, SkyPlayer> survivalPlayers = new Dictionary<int, SkyPlayer>();

        public void AddPlayer(int levelNumber, int levelID, int lineID, int pointID)
        {
            SkyPlayer skyPlayer = Singleton<GameObjectPool>.Instance.GetCachedComponent<SkyPlayer>(SkyPlayer.Get(SkyGlobal.PlayerID), false);
            skyPlayer.levelNumber = levelNumber;
            skyPlayer.levelID = levelID;
            skyPlayer.lineID = lineID;
            skyPlayer.pointID = pointID;
            skyPlayer.playerType = (PlayerType) SkyGlobal.PlayerID;
            skyPlayer.transform.localPosition = Singleton<SkyDataManager>.Instance.GetUsePointPosition(levelNumber, (lineID * 1000) + pointID);
            skyPlayer.Initialized(Singleton<SkyDataManager>.Instance.GetUsePointPosition(levelNumber, (lineID * 1000) + pointID));
            // A SoleID that is already present is not added a second time.
            if (!this.survivalPlayers.ContainsKey(skyPlayer.SoleID))
            {
                this.survivalPlayerIDs.Add(skyPlayer.SoleID);
                this.survivalPlayers.Add(skyPlayer.SoleID, skyPlayer);
            }
            // The first player added becomes the main player until Update picks a lower one.
            if (this.player == null)
            {
                this.player = skyPlayer;
            }
        }

        private void Awake()
        {
            Instance = this;
        }

        /// <summary>
        /// Returns every resident chunk object and every living player to their pools and empties
        /// all tracking collections, leaving no main or revive player. Level data held by
        /// SkyDataManager is not touched here.
        /// </summary>
        public void ClearSceneWidget()
        {
            foreach (KeyValuePair<int, List<SkyElementPoint>> pair in this.m_skyElementLineMap)
            {
                for (int i = 0; i < pair.Value.Count; i++)
                {
                    SkyElementPointFactory.Instance.Recycle(pair.Value[i]);
                }
            }
            this.m_skyElementLineMap.Clear();
            foreach (KeyValuePair<int, List<GameObject>> pair in this.m_skyGoldItemMap)
            {
                for (int j = 0; j < pair.Value.Count; j++)
                {
                    Singleton<GameObjectPool>.Instance.RecycleGameObject(pair.Value[j]);
                }
            }
            this.m_skyGoldItemMap.Clear();
            foreach (KeyValuePair<int, List<GameObject>> pair in this.m_skyZhuangShiMap)
            {
                for (int k = 0; k < pair.Value.Count; k++)
                {
                    Singleton<GameObjectPool>.Instance.RecycleGameObject(pair.Value[k]);
                }
            }
            this.m_skyZhuangShiMap.Clear();
            foreach (KeyValuePair<int, List<GameObject>> pair in this.m_skyObstacleMap)
            {
                for (int m = 0; m < pair.Value.Count; m++)
                {
                    Singleton<GameObjectPool>.Instance.RecycleGameObject(pair.Value[m]);
                }
            }
            this.m_skyObstacleMap.Clear();
            for (int n = 0; n < this.survivalPlayerIDs.Count; n++)
            {
                Singleton<GameObjectPool>.Instance.RecycleGameObject(this.survivalPlayers[this.survivalPlayerIDs[n]].gameObject);
            }
            this.survivalPlayerIDs.Clear();
            this.survivalPlayers.Clear();
            this.player = null;
            this.revivePlayer = null;
        }

        private void ClearData()
        {
            Singleton<SkyDataManager>.Instance.UnInit();
        }

        /// <summary>
        /// Returns the smallest player y minus 250, which the camera uses as its target. With no
        /// living players it returns float.MaxValue, which fails the camera's below -320 check, so
        /// the camera stays put.
        /// </summary>
        public float GetLowestPosition()
        {
            float num = float.MaxValue;
            for (int i = 0; i < this.survivalPlayerIDs.Count; i++)
            {
                if (num > (this.survivalPlayers[this.survivalPlayerIDs[i]].transform.localPosition.y - 250f))
                {
                    num = this.survivalPlayers[this.survivalPlayerIDs[i]].transform.localPosition.y - 250f;
                }
            }
            return num;
        }

        public void LoadStartLevel()
        {
        }

        public void GameStart()
        {
            // Objects are cleared before the data is uninitialised and the offsets are reset, so
            // the new first chunk is laid out from y = 0.
            this.ClearSceneWidget();
            this.ClearData();
            this.m_allUseLevelNumber.Clear();
            this.m_loadLevelPointAll.Clear();
            this.m_loadLevelPointAll.Add(0f);
            this.m_curLevelNumber = 1;
            // Three chunks are made resident up front: the start chunk and two random ones,
            // numbered 1, 2 and 3.
            this.m_cacheLevelData = Singleton<SkyDataManager>.Instance.GetStartLevel();
            this.LoadLevel_One(this.m_cacheLevelData);
            this.m_cacheLevelData = Singleton<SkyDataManager>.Instance.GetRandomLevel(this.m_curLevelNumber);
            this.LoadLevel_One(this.m_cacheLevelData);
            this.m_cacheLevelData = Singleton<SkyDataManager>.Instance.GetRandomLevel(this.m_curLevelNumber);
            this.LoadLevel_One(this.m_cacheLevelData);
            this.isCanFuHuo = true;
            SkyGlobal.Score = 0;
            SkyGlobal.Gold = 0;
            // Must come after the loads because it looks up point 1001 of level 1. The position is
            // then overridden with a fixed start.
            this.AddPlayer(1, 0, 1, 1);
            this.player.transform.localPosition = new Vector3(0f, 30f, 0f);
            SkyGlobal.S_GameSkyState = GameSkyState.Playing;
            SkyBackgroundScript.instance.Initialized();
            MonoSingleton<SkySceneManager>.GetInstance().SetEnable();
        }

        /// <summary>
        /// Ends the run only when the dying player is the last survivor, and then returns true.
        /// Otherwise the player only goes through HeroDead and false is returned.
        /// </summary>
        public bool GameEnd(SkyPlayer skyPlayer)
        {
            if (this.survivalPlayerIDs.Count == 1)
            {
                this.player = skyPlayer;
                skyPlayer.Disappear();
                SkyGlobal.S_GameSkyState = GameSkyState.End;
                // The high score is overwritten only when it is beaten. Gold is written every
                // time and then counts afresh, so a revived run banks only what it adds.
                if (SkyGlobal.Score > Singleton<SkyGameDataManager>.Instance.GetHighScore())
                {
                    Singleton<SkyGameDataManager>.Instance.SetHighScore(SkyGlobal.Score);
                }
                Singleton<SkyGameDataManager>.Instance.SetGold(SkyGlobal.Gold);
                SkyGlobal.Gold = 0;
                // The end UI is opened through a timer rather than in this frame.
                Singleton<TimerManager>.Instance.AddTimer(1000, 1, delegate (int e) {
                    SkyGameUI.Instance.End();
                });
                return true;
            }
            skyPlayer.HeroDead();
            return false;
        }

        public void GamePause()
        {
            SkyGlobal.S_GameSkyState = GameSkyState.Pause;
        }

        public void GameAwaken()
        {
            SkyGlobal.S_GameSkyState = GameSkyState.Playing;
        }

        /// <summary>
        /// Revives the main player, hides obstacles within 200 units of heroHeadObstacle in the two
        /// oldest resident chunks, then resumes play. At least two chunks must be resident. Hidden
        /// obstacles stay in their lists and are recycled along with their chunk.
        /// </summary>
        public void GameFuHuo()
        {
            this.player.Revive();
            for (int i = 0; i < this.m_skyObstacleMap[this.m_allUseLevelNumber[0]].Count; i++)
            {
                SkyObstacle cachedComponent = Singleton<GameObjectPool>.Instance.GetCachedComponent<SkyObstacle>(this.m_skyObstacleMap[this.m_allUseLevelNumber[0]][i], false);
                if (Vector3.Distance(cachedComponent.transform.localPosition, this.heroHeadObstacle.transform.localPosition) <= 200f)
                {
                    this.m_skyObstacleMap[this.m_allUseLevelNumber[0]][i].SetActive(false);
                }
            }
            for (int j = 0; j < this.m_skyObstacleMap[this.m_allUseLevelNumber[1]].Count; j++)
            {
                SkyObstacle cachedComponent = Singleton<GameObjectPool>.Instance.GetCachedComponent<SkyObstacle>(this.m_skyObstacleMap[this.m_allUseLevelNumber[1]][j], false);
                if (Vector3.Distance(cachedComponent.transform.localPosition, this.heroHeadObstacle.transform.localPosition) <= 200f)
                {
                    this.m_skyObstacleMap[this.m_allUseLevelNumber[1]][j].SetActive(false);
                }
            }
            SkyGlobal.S_GameSkyState = GameSkyState.Playing;
        }

        /// <summary>
        /// Lays out one chunk in a single call under the current level number. Every y is shifted
        /// by the last boundary offset, so the chunk starts where the previous one ended.
        /// </summary>
        private void LoadLevel_One(PLevel_One level)
        {
            this.m_allUseLevelNumber.Add(this.m_curLevelNumber);
            this.m_skyElementLineMap[this.m_curLevelNumber] = new List<SkyElementPoint>();
            this.m_skyObstacleMap[this.m_curLevelNumber] = new List<GameObject>();
            this.m_skyGoldItemMap[this.m_curLevelNumber] = new List<GameObject>();
            this.m_skyZhuangShiMap[this.m_curLevelNumber] = new List<GameObject>();
            // Every point position of the chunk is registered before any element point is created.
            for (int i = 0; i < level.line_all.Count; i++)
            {
                for (int j = 0; j < level.line_all[i].points.Count; j++)
                {
                    Vector2 position = new Vector2(level.line_all[i].points[j].pos.x, level.line_all[i].points[j].pos.y);
                    Vector2 worldPosition = new Vector2(position.x, this.m_loadLevelPointAll[this.m_loadLevelPointAll.Count - 1] + position.y);
                    Singleton<SkyDataManager>.Instance.AddUsePointPosition(this.m_curLevelNumber, (level.line_all[i].ID * 1000) + level.line_all[i].points[j].ID, worldPosition);
                }
            }
            for (int k = 0; k < level.line_all.Count; k++)
            {
                for (int m = 0; m < level.line_all[k].points.Count; m++)
                {
                    SkyElementPoint point = SkyElementPointFactory.Instance.Get(0);
                    point.LevelNumber = this.m_curLevelNumber;
                    point.LevelID = level.ID;
                    point.LineID = level.line_all[k].ID;
                    point.PointID = level.line_all[k].points[m].ID;
                    point.Init();
                    point.SetParent(Singleton<SkyDataManager>.Instance.UseParentResMap["100010"]);
                    this.m_skyElementLineMap[this.m_curLevelNumber].Add(point);
                }
            }
            for (int n = 0; n < level.gold_all.Count; n++)
            {
                Vector2 position = new Vector2(level.gold_all[n].pos.x, level.gold_all[n].pos.y);
                position.y = this.m_loadLevelPointAll[this.m_loadLevelPointAll.Count - 1] + position.y;
                GameObject gameObj = SkyGoldItem.GetGameObj();
                gameObj.transform.localPosition = position;
                this.m_skyGoldItemMap[this.m_curLevelNumber].Add(gameObj);
            }
            for (int elementIndex = 0; elementIndex < level.element_all.Count; elementIndex++)
            {
                Vector2 position = new Vector2(level.element_all[elementIndex].pos.x, level.element_all[elementIndex].pos.y);
                position.y = this.m_loadLevelPointAll[this.m_loadLevelPointAll.Count - 1] + position.y;
                GameObject gameObj = SkyObstacle.Get(level.element_all[elementIndex].Name.ToString());
                SkyObstacle cachedComponent = Singleton<GameObjectPool>.Instance.GetCachedComponent<SkyObstacle>(gameObj, false);
                // Obstacle IDs are 1-based positions in element_all, so they repeat across chunks
                // and are told apart by LevelNumber.
                cachedComponent.ID = elementIndex + 1;
                cachedComponent.LevelNumber = this.m_curLevelNumber;
                cachedComponent.LevelID = level.ID;
                cachedComponent.LineID = level.element_all[elementIndex].lineid;
                cachedComponent.PointID = level.element_all[elementIndex].pointid;
                cachedComponent.transform.localEulerAngles = new Vector3(level.element_all[elementIndex].rotation.x, level.element_all[elementIndex].rotation.y, level.element_all[elementIndex].rotation.z);
                cachedComponent.SetPosition(position);
                this.m_skyObstacleMap[this.m_curLevelNumber].Add(gameObj);
            }
            for (int zhuangShiIndex = 0; zhuangShiIndex < level.zhuangshi_all.Count; zhuangShiIndex++)
            {
                Vector2 position = new Vector2(level.zhuangshi_all[zhuangShiIndex].pos.x, level.zhuangshi_all[zhuangShiIndex].pos.y);
                position.y = this.m_loadLevelPointAll[this.m_loadLevelPointAll.Count - 1] + position.y;
                GameObject gameObj = SkyZhuangShiItem.Get();
                gameObj.transform.localPosition = position;
                this.m_skyZhuangShiMap[this.m_curLevelNumber].Add(gameObj);
            }
            // Closes the chunk by appending its end boundary: last entry 1000 plus length 800
            // gives 1800. The level number then advances, wrapping from 9999 back to 1.
            this.m_loadLevelPointAll.Add(level.length + this.m_loadLevelPointAll[this.m_loadLevelPointAll.Count - 1]);
            this.m_curLevelNumber++;
            if (this.m_curLevelNumber >= 10000)
            {
                this.m_curLevelNumber = 1;
            }
        }

        /// <summary>
        /// Pools the player's object and removes its ID from both collections. The ID must be
        /// present because the dictionary indexer is used.
        /// </summary>
        public void PlayerDead(int id)
        {
            Singleton<GameObjectPool>.Instance.RecycleGameObject(this.survivalPlayers[id].gameObject);
            this.survivalPlayerIDs.Remove(id);
            this.survivalPlayers.Remove(id);
        }

        /// <summary>
        /// Returns all four object kinds of one chunk to their pools and drops their keys. Missing
        /// keys are skipped, so an unknown number does nothing.
        /// </summary>
        private void RecycleLevel_One(int number)
        {
            if (this.m_skyElementLineMap.ContainsKey(number))
            {
                for (int i = 0; i < this.m_skyElementLineMap[number].Count; i++)
                {
                    SkyElementPointFactory.Instance.Recycle(this.m_skyElementLineMap[number][i]);
                }
                this.m_skyElementLineMap.Remove(number);
            }
            if (this.m_skyObstacleMap.ContainsKey(number))
            {
                for (int j = 0; j < this.m_skyObstacleMap[number].Count; j++)
                {
                    Singleton<GameObjectPool>.Instance.RecycleGameObject(this.m_skyObstacleMap[number][j]);
                }
                this.m_skyObstacleMap.Remove(number);
            }
            if (this.m_skyGoldItemMap.ContainsKey(number))
            {
                for (int k = 0; k < this.m_skyGoldItemMap[number].Count; k++)
                {
                    Singleton<GameObjectPool>.Instance.RecycleGameObject(this.m_skyGoldItemMap[number][k]);
                }
                this.m_skyGoldItemMap.Remove(number);
            }
            if (this.m_skyZhuangShiMap.ContainsKey(number))
            {
                for (int m = 0; m < this.m_skyZhuangShiMap[number].Count; m++)
                {
                    Singleton<GameObjectPool>.Instance.RecycleGameObject(this.m_skyZhuangShiMap[number][m]);
                }
                this.m_skyZhuangShiMap.Remove(number);
            }
        }

        /// <summary>
        /// Same removal as PlayerDead, but the ID is taken from the component.
        /// </summary>
        public void RecyclePlayer(SkyPlayer skyPlayer)
        {
            Singleton<GameObjectPool>.Instance.RecycleGameObject(skyPlayer.gameObject);
            this.survivalPlayers.Remove(skyPlayer.SoleID);
            this.survivalPlayerIDs.Remove(skyPlayer.SoleID);
        }

        private void Update()
        {
            if (SkyGlobal.S_GameSkyState == GameSkyState.Playing)
            {
                // A main player that died is replaced by a survivor before the lowest is picked.
                if (!this.survivalPlayers.ContainsKey(this.player.SoleID) && this.survivalPlayerIDs.Count > 0)
                {
                    this.player = this.survivalPlayers[this.survivalPlayerIDs[0]];
                }
                // Keeps the player with the smallest y as the main player. Only a strictly lower y
                // replaces it, so a tie keeps the current one.
                for (int i = 0; i < this.survivalPlayerIDs.Count; i++)
                {
                    if (this.player.transform.localPosition.y > this.survivalPlayers[this.survivalPlayerIDs[i]].transform.localPosition.y)
                    {
                        this.player = this.survivalPlayers[this.survivalPlayerIDs[i]];
                    }
                }
                if (this.m_loadLevelPointAll.Count >= 2)
                {
                    // Streams once the camera is more than 600 below the second boundary, which is
                    // the end of the oldest chunk. For example, a boundary of 1000 triggers once
                    // the camera is below 400.
                    if (UnityEngine.Camera.main.transform.localPosition.y < (this.m_loadLevelPointAll[1] - 600f))
                    {
                        this.m_cacheLevelData = Singleton<SkyDataManager>.Instance.GetRandomLevel(this.m_curLevelNumber);
                        // StartCoroutine runs the loader up to its first yield at once, so the new
                        // level number is already listed before index 0 is removed. Removing the
                        // first offset leaves the last entry, which the loader reads, unchanged.
                        base.StartCoroutine(this.LoadLevel_OneIEnumerator(this.m_cacheLevelData));
                        this.RecycleLevel_One(this.m_allUseLevelNumber[0]);
                        this.m_loadLevelPointAll.RemoveAt(0);
                        this.m_allUseLevelNumber.RemoveAt(0);
                    }
                }
            }
        }

        /// <summary>
        /// Same layout as LoadLevel_One, split into stages with a frame between each to spread the
        /// work. The level number and end boundary change only after the last stage, so every stage
        /// files its objects under the same key and offset.
        /// </summary>
        private IEnumerator LoadLevel_OneIEnumerator(PLevel_One level)
        {

            this.m_allUseLevelNumber.Add(this.m_curLevelNumber);
            this.m_skyElementLineMap[this.m_curLevelNumber] = new List<SkyElementPoint>();
            this.m_skyObstacleMap[this.m_curLevelNumber] = new List<GameObject>();
            this.m_skyGoldItemMap[this.m_curLevelNumber] = new List<GameObject>();
            this.m_skyZhuangShiMap[this.m_curLevelNumber] = new List<GameObject>();
            for (int i = 0; i < level.line_all.Count; i++)
            {
                for (int j = 0; j < level.line_all[i].points.Count; j++)
                {
                    Vector2 position = new Vector2(level.line_all[i].points[j].pos.x, level.line_all[i].points[j].pos.y);
                    Vector2 worldPosition = new Vector2(position.x, this.m_loadLevelPointAll[this.m_loadLevelPointAll.Count - 1] + position.y);
                    Singleton<SkyDataManager>.Instance.AddUsePointPosition(this.m_curLevelNumber, (level.line_all[i].ID * 1000) + level.line_all[i].points[j].ID, worldPosition);
                }
            }
            yield return null;
            for (int k = 0; k < level.line_all.Count; k++)
            {
                for (int m = 0; m < level.line_all[k].points.Count; m++)
                {
                    SkyElementPoint point = SkyElementPointFactory.Instance.Get(0);
                    point.LevelNumber = this.m_curLevelNumber;
                    point.LevelID = level.ID;
                    point.LineID = level.line_all[k].ID;
                    point.PointID = level.line_all[k].points[m].ID;
                    point.Init();
                    point.SetParent(Singleton<SkyDataManager>.Instance.UseParentResMap["100010"]);
                    this.m_skyElementLineMap[this.m_curLevelNumber].Add(point);
                }
            }
            yield return null;

            int _count = level.gold_all.Count;
            for (int n = 0; n < _count; n++)
            {
                Vector2 position = new Vector2(level.gold_all[n].pos.x, level.gold_all[n].pos.y);
                position.y = this.m_loadLevelPointAll[this.m_loadLevelPointAll.Count - 1] + position.y;
                GameObject gameObj = SkyGoldItem.GetGameObj();
                gameObj.transform.localPosition = position;
                this.m_skyGoldItemMap[this.m_curLevelNumber].Add(gameObj);
            }
            yield return null;
            _count = level.element_all.Count;
            for (int elementIndex = 0; elementIndex < _count; elementIndex++)
            {
                Vector2 position = new Vector2(level.element_all[elementIndex].pos.x, level.element_all[elementIndex].pos.y);
                position.y = this.m_loadLevelPointAll[this.m_loadLevelPointAll.Count - 1] + position.y;
                GameObject gameObj = SkyObstacle.Get(level.element_all[elementIndex].Name.ToString());
                SkyObstacle cachedComponent = Singleton<GameObjectPool>.Instance.GetCachedComponent<SkyObstacle>(gameObj, false);
                cachedComponent.ID = elementIndex + 1;
                cachedComponent.LevelNumber = this.m_curLevelNumber;
                cachedComponent.LevelID = level.ID;
                cachedComponent.LineID = level.element_all[elementIndex].lineid;
                cachedComponent.PointID = level.element_all[elementIndex].pointid;
                cachedComponent.transform.localEulerAngles = new Vector3(level.element_all[elementIndex].rotation.x, level.element_all[elementIndex].rotation.y, level.element_all[elementIndex].rotation.z);
                cachedComponent.SetPosition(position);
                this.m_skyObstacleMap[this.m_curLevelNumber].Add(gameObj);
            }
            yield return null;
            _count = level.zhuangshi_all.Count;
            for (int zhuangShiIndex = 0; zhuangShiIndex < _count; zhuangShiIndex++)
            {
                Vector2 position = new Vector2(level.zhuangshi_all[zhuangShiIndex].pos.x, level.zhuangshi_all[zhuangShiIndex].pos.y);
                position.y = this.m_loadLevelPointAll[this.m_loadLevelPointAll.Count - 1] + position.y;
                GameObject gameObj = SkyZhuangShiItem.Get();
                gameObj.transform.localPosition = position;
                this.m_skyZhuangShiMap[this.m_curLevelNumber].Add(gameObj);
            }

            this.m_loadLevelPointAll.Add(level.length + this.m_loadLevelPointAll[this.m_loadLevelPointAll.Count - 1]);
            this.m_curLevelNumber++;
            if (this.m_curLevelNumber >= 10000)
            {
                this.m_curLevelNumber = 1;
            }
        }
    }
}
