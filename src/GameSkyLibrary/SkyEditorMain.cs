/*
 * Runs an in-scene level editor for the sky game. Awake starts the resource, config, data, pool
 * and timer managers and the point factory. Start and the load and delete buttons rebuild a level
 * in two steps: LoadLevelData recycles the previous scene and registers point positions, then Sky
 * spawns lines, obstacles and decorations under this transform. Update ticks the timer and pool,
 * shows a short tip, opens a right-click context menu and scrolls the view, and the add buttons
 * place new content at that menu's position. SaveData reads the live child components back into a
 * proto_sg.PLevel_One and passes it to SkyDataManager.SaveData.
 */
using GameConfigData;
using ResourceLibrary;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace GameSkyLibrary
{
    public class SkyEditorMain : MonoBehaviour
    {
        /// <summary>
        /// Assigned last in Awake, after every manager and the point factory are ready.
        /// </summary>
        public static SkyEditorMain Instance;

        public GameObject UITip;

        public Text UITipInfo;

        public GameObject RightKey;

        public GameObject ClickElement;

        public InputField InputFieldLevelID;

        public GameObject SecondaryTip;

        public InputField InputFieldDifficulty;

        /// <summary>
        /// Level being edited. Start loads it with its default of 2, Btn_LoadLevelOnClick replaces
        /// it from the input field, and a successful delete sets it to 0.
        /// </summary>
        public int LevelID = 2;

        /// <summary>
        /// Filled in Start from SkyDataManager.GetAllLevelID.
        /// </summary>
        public List<int> AllLevelID = new List<int>();

        /// <summary>
        /// Spawned obstacles, kept so LoadLevelData can recycle them into the pool before another
        /// level is built.
        /// </summary>
        private List<GameObject> m_obstacles = new List<GameObject>();

        /// <summary>
        /// Spawned decorations, recycled by LoadLevelData in the same way as the obstacles.
        /// </summary>
        private List<GameObject> m_zhuangShis = new List<GameObject>();

        /// <summary>
        /// The tip shows while m_tipCurTime &lt;= m_tipTime. Setting m_tipCurTime to 0 shows it for
        /// about one second of accumulated deltaTime.
        /// </summary>
        private float m_tipTime = 1f;

        /// <summary>
        /// Starting above m_tipTime keeps the tip hidden when the editor opens.
        /// </summary>
        private float m_tipCurTime = 2f;

        private void Awake()
        {
            Singleton<ResourceManager>.Instance.Init();
            ConfigData.Init();
            Singleton<SkyDataManager>.Instance.Init();
            Singleton<GameObjectPool>.Instance.Init();
            Singleton<TimerManager>.Instance.Init();
            SkyElementPointFactory.Instance = new SkyElementPointFactory();
            // The factory's parent comes from SkyDataManager's map, so SkyDataManager must be
            // initialized on an earlier line.
            SkyElementPointFactory.Instance.Init(Singleton<SkyDataManager>.Instance.UseParentResMap["100010"]);
            Instance = this;
        }

        private void Start()
        {
            // LoadLevelData runs before Sky because points need their registered positions when
            // they are built.
            LoadLevelData(LevelID);
            AllLevelID = Singleton<SkyDataManager>.Instance.GetAllLevelID();
            Sky();
        }

        private void Update()
        {
            if (Input.GetKeyDown(KeyCode.X))
            {
            }
            if (Input.GetKeyDown(KeyCode.Z))
            {
            }
            // The timer and pool managers are advanced from here once per frame.
            Singleton<TimerManager>.Instance.Update();
            Singleton<GameObjectPool>.Instance.Update();
            // While the tip is showing, the context menu is hidden and right clicks are ignored.
            if (m_tipCurTime <= m_tipTime)
            {
                UITip.SetActive(true);
                m_tipCurTime += Time.deltaTime;
                RightKey.SetActive(false);
            }
            else
            {
                UITip.SetActive(false);
                // A right click closes the element panel and opens the context menu at the mouse's
                // screen position. Btn_AddLine and Btn_AddZhuangShiOnClick later place new content
                // at that position.
                if (Input.GetMouseButtonDown(1))
                {
                    ClickElement.SetActive(false);
                    RightKey.SetActive(true);
                    RightKey.transform.position = Input.mousePosition;
                }
            }
            // Vertical input scrolls the editor view 80 units per frame; y is clamped so it never
            // goes below -GameStartPosition.y (640), and x and z are zeroed after every move.
            if (Input.GetAxis("Vertical") != 0f)
            {
                transform.Translate(0f, -Input.GetAxis("Vertical") * 80f, 0f);
                // On clamp the whole vector is set to -GameStartPosition, but the next line resets
                // x and z, so only y = 640 survives.
                if (transform.localPosition.y < -SkyGlobal.GameStartPosition.y)
                {
                    transform.localPosition = -SkyGlobal.GameStartPosition;
                }
                transform.localPosition = new Vector3(0f, transform.localPosition.y, 0f);
            }
        }

        /// <summary>
        /// Spawns content for the current LevelID: every line's points, then obstacles, then
        /// decorations. It removes nothing, so each caller here runs LoadLevelData first.
        /// </summary>
        private void Sky()
        {
            List<int> allLineID = Singleton<SkyDataManager>.Instance.GetAllLineID(LevelID);
            for (int i = 0; i < allLineID.Count; i++)
            {
                Line(allLineID[i]);
            }
            ZhangAi();
            ZhuangShi();
        }

        /// <summary>
        /// Builds one line's points from factory type 0. It is called for every line from Sky and
        /// for a single new line from Btn_AddLine. The level, line and point IDs are assigned
        /// before Init and Gold are called on the point.
        /// </summary>
        private void Line(int lineId)
        {
            List<int> allPointID = Singleton<SkyDataManager>.Instance.GetAllPointID(LevelID, lineId);
            for (int i = 0; i < allPointID.Count; i++)
            {
                SkyElementPoint skyElementPoint = SkyElementPointFactory.Instance.Get(0);
                skyElementPoint.LevelID = LevelID;
                skyElementPoint.LineID = lineId;
                skyElementPoint.PointID = allPointID[i];
                skyElementPoint.Init();
                skyElementPoint.Gold();
            }
        }

        /// <summary>
        /// Spawns each stored element. Name selects the object by its string form and the parent by
        /// that string with "0" appended, e.g. Name 205 gives object "205" under parent key "2050".
        /// SaveData later reads Name back with int.Parse(gameObject.name). Rotation is applied
        /// before SetPosition, and every obstacle is tracked in m_obstacles.
        /// </summary>
        private void ZhangAi()
        {
            List<proto_sg.PElement> allElement = Singleton<SkyDataManager>.Instance.GetAllElement(LevelID);
            for (int i = 0; i < allElement.Count; i++)
            {
                proto_sg.PElement pElement = allElement[i];
                GameObject obstacle = SkyObstacle.Get(pElement.Name.ToString());
                obstacle.transform.SetParent(Singleton<SkyDataManager>.Instance.UseParentResMap[pElement.Name + "0"]);
                SkyObstacle cachedComponent = Singleton<GameObjectPool>.Instance.GetCachedComponent<SkyObstacle>(obstacle, false);
                cachedComponent.LevelID = LevelID;
                cachedComponent.LineID = pElement.lineid;
                cachedComponent.PointID = pElement.pointid;
                cachedComponent.Init();
                obstacle.transform.localEulerAngles = new Vector3(pElement.rotation.x, pElement.rotation.y, pElement.rotation.z);
                cachedComponent.SetPosition(new Vector2(pElement.pos.x, pElement.pos.y));
                m_obstacles.Add(obstacle);
            }
        }

        /// <summary>
        /// Every decoration goes under the same parent, key "30007", at its stored x and y with z
        /// of 0.
        /// </summary>
        private void ZhuangShi()
        {
            List<proto_sg.PZhuangShi> allZhuangShi = Singleton<SkyDataManager>.Instance.GetAllZhuangShi(LevelID);
            for (int i = 0; i < allZhuangShi.Count; i++)
            {
                GameObject zhuangShi = SkyZhuangShiItem.Get();
                zhuangShi.transform.SetParent(Singleton<SkyDataManager>.Instance.UseParentResMap["30007"]);
                zhuangShi.transform.localPosition = new Vector3(allZhuangShi[i].pos.x, allZhuangShi[i].pos.y, 0f);
                m_zhuangShis.Add(zhuangShi);
            }
        }

        /// <summary>
        /// Clears the current scene, reads the difficulty and registers the point positions of the
        /// given level; spawning is left to Sky. Throws if GetLevelOneData returns null.
        /// </summary>
        private void LoadLevelData(int levelID)
        {
            // The factory is reset first. The decorations and obstacles are then recycled, and
            // both lists are cleared so no object is recycled twice.
            SkyElementPointFactory.Instance.UnInit();
            for (int i = 0; i < m_zhuangShis.Count; i++)
            {
                Singleton<GameObjectPool>.Instance.RecycleGameObject(m_zhuangShis[i]);
            }
            m_zhuangShis.Clear();
            for (int j = 0; j < m_obstacles.Count; j++)
            {
                Singleton<GameObjectPool>.Instance.RecycleGameObject(m_obstacles[j]);
            }
            m_obstacles.Clear();
            proto_sg.PLevel_One levelOneData = Singleton<SkyDataManager>.Instance.GetLevelOneData(levelID);
            // The difficulty is shown in the input field. SaveData parses the field back, so any
            // edit made there is what gets saved.
            InputFieldDifficulty.text = levelOneData.difficulty.ToString();
            // Every point's position is registered before any point is built, as the game does.
            Singleton<SkyDataManager>.Instance.UnInit();
            foreach (proto_sg.PLine_One line in levelOneData.line_all)
            {
                foreach (proto_sg.PPoint_One point in line.points)
                {
                    Singleton<SkyDataManager>.Instance.AddUsePointPosition(0, line.ID * 1000 + point.ID, new Vector2(point.pos.x, point.pos.y));
                }
            }
        }

        /// <summary>
        /// Lets obstacles created outside ZhangAi be recycled on the next load.
        /// </summary>
        public void AddZhangAi(GameObject game)
        {
            m_obstacles.Add(game);
        }

        public void Btn_LoadLevelOnClick()
        {
            // int.Parse throws on non-numeric text before LevelID changes, so the current level
            // stays as it is.
            LevelID = int.Parse(InputFieldLevelID.text);
            LoadLevelData(LevelID);
            Sky();
        }

        public void Btn_AddZhuangShiOnClick(GameObject go)
        {
            GameObject zhuangShi = SkyZhuangShiItem.Get();
            zhuangShi.transform.SetParent(Singleton<SkyDataManager>.Instance.UseParentResMap["30007"]);
            // The decoration takes the context menu's world position, set after SetParent so it
            // keeps that on-screen spot.
            zhuangShi.transform.position = RightKey.transform.position;
            RightKey.SetActive(false);
            m_zhuangShis.Add(zhuangShi);
        }

        /// <summary>
        /// Adds a one-point line at the context menu position. Data is created and registered in
        /// the same order as a load: line, then point, then registered position, then Line builds
        /// it.
        /// </summary>
        public void Btn_AddLine()
        {
            Vector2 localPoint;
            // The menu's screen position becomes a point local to the parent RectTransform, seen
            // through the canvas's world camera.
            RectTransformUtility.ScreenPointToLocalPointInRectangle(transform.parent as RectTransform, RightKey.transform.position, transform.parent.GetComponent<Canvas>().worldCamera, out localPoint);
            proto_sg.PLine_One pLine_One = Singleton<SkyDataManager>.Instance.CreateLineFData(LevelID);
            // The current scroll offset is subtracted so the stored y is in level space, e.g. a
            // local y of 100 while scrolled to y 640 is stored as -540.
            proto_sg.PPoint_One data = Singleton<SkyDataManager>.Instance.CreatePointData(1, new Vector2(localPoint.x, localPoint.y - transform.localPosition.y), 2, 120);
            Singleton<SkyDataManager>.Instance.AddLineData(LevelID, pLine_One);
            Singleton<SkyDataManager>.Instance.AddPointData(LevelID, pLine_One.ID, data);
            // The key uses point number 1 in the same line * 1000 + point form as LoadLevelData.
            Singleton<SkyDataManager>.Instance.AddUsePointPosition(0, pLine_One.ID * 1000 + 1, new Vector2(data.pos.x, data.pos.y));
            RightKey.SetActive(false);
            Line(pLine_One.ID);
        }

        public void Btn_DeleteLevelOnClick()
        {
            // Deletion waits for the confirmation dialog; the Yes and No buttons close it.
            SecondaryTip.SetActive(true);
        }

        public void Btn_SecondaryTipYesOnClick()
        {
            SecondaryTip.SetActive(false);
            int lvlID = int.Parse(InputFieldLevelID.text);
            // The level ID is read again from the input field, not taken from LevelID. If
            // DeleteLevel returns false, the dialog closes and nothing else changes.
            if (Singleton<SkyDataManager>.Instance.DeleteLevel(lvlID))
            {
                UITipInfo.text = "删除成功";
                // Resetting the timer makes Update show the tip for about a second.
                m_tipCurTime = 0f;
                LevelID = 0;
                InputFieldLevelID.text = LevelID.ToString();
                // Switches to level 0. Per LoadLevelData, this throws if level 0 has no data.
                LoadLevelData(LevelID);
                Sky();
            }
        }

        public void Btn_SecondaryTipNoOnClick()
        {
            SecondaryTip.SetActive(false);
        }

        public void Btn_SaveData()
        {
            SaveData();
        }

        public void Btn_closeALLUIOnClick()
        {
            // Closes both floating panels: the element panel and the context menu.
            ClickElement.SetActive(false);
            RightKey.SetActive(false);
        }

        /// <summary>
        /// Rebuilds the level record from components found under this transform, not from the
        /// tracked lists. GetComponentsInChildren without arguments skips inactive objects, so
        /// hidden or pooled objects are not saved.
        /// </summary>
        public void SaveData()
        {
            // lowestY tracks the lowest y reached by any obstacle, coin or line end; it starts at 0
            // so it is never positive and becomes the level length.
            float lowestY = 0f;
            proto_sg.PLevel_One pLevel_One = new proto_sg.PLevel_One();
            pLevel_One.ID = LevelID;
            pLevel_One.zhuangshi_all.Clear();
            // Decorations are saved with their ResID and local position.
            SkyZhuangShiItem[] zhuangShis = GetComponentsInChildren<SkyZhuangShiItem>();
            if (zhuangShis != null)
            {
                for (int i = 0; i < zhuangShis.Length; i++)
                {
                    proto_sg.PZhuangShi item = new proto_sg.PZhuangShi
                    {
                        ID = zhuangShis[i].ResID,
                        pos = new proto_sg.PVector2
                        {
                            x = zhuangShis[i].transform.localPosition.x,
                            y = zhuangShis[i].transform.localPosition.y
                        }
                    };
                    pLevel_One.zhuangshi_all.Add(item);
                }
            }
            pLevel_One.element_all.Clear();
            // Obstacles get new IDs 1..n in child order, not the IDs they were loaded with.
            // int.Parse throws if an obstacle's object name is not numeric.
            SkyObstacle[] obstacles = GetComponentsInChildren<SkyObstacle>();
            if (obstacles != null)
            {
                for (int j = 0; j < obstacles.Length; j++)
                {
                    proto_sg.PElement element = new proto_sg.PElement
                    {
                        ID = j + 1,
                        Name = int.Parse(obstacles[j].gameObject.name),
                        pos = new proto_sg.PVector2
                        {
                            x = obstacles[j].transform.localPosition.x,
                            y = obstacles[j].transform.localPosition.y
                        },
                        lineid = obstacles[j].LineID,
                        pointid = obstacles[j].PointID,
                        rotation = new proto_sg.PVector3
                        {
                            x = obstacles[j].transform.localEulerAngles.x,
                            y = obstacles[j].transform.localEulerAngles.y,
                            z = obstacles[j].transform.localEulerAngles.z
                        }
                    };
                    if (lowestY > obstacles[j].transform.localPosition.y)
                    {
                        lowestY = obstacles[j].transform.localPosition.y;
                    }
                    pLevel_One.element_all.Add(element);
                }
            }
            pLevel_One.gold_all.Clear();
            // Coins are numbered 1..n in child order, like obstacles, and keep their line and
            // point IDs.
            SkyGoldItem[] golds = GetComponentsInChildren<SkyGoldItem>();
            if (golds != null)
            {
                for (int k = 0; k < golds.Length; k++)
                {
                    proto_sg.PGold gold = new proto_sg.PGold
                    {
                        ID = k + 1,
                        pos = new proto_sg.PVector2
                        {
                            x = golds[k].transform.localPosition.x,
                            y = golds[k].transform.localPosition.y
                        },
                        lineid = golds[k].LineID,
                        pointid = golds[k].PointID
                    };
                    if (lowestY > golds[k].transform.localPosition.y)
                    {
                        lowestY = golds[k].transform.localPosition.y;
                    }
                    pLevel_One.gold_all.Add(gold);
                }
            }
            pLevel_One.line_all.Clear();
            SkyElementPoint[] points = GetComponentsInChildren<SkyElementPoint>();
            List<SkyElementPoint> list = new List<SkyElementPoint>();
            if (points != null)
            {
                for (int l = 0; l < points.Length; l++)
                {
                    list.Add(points[l]);
                }
            }
            // Sorting uses SkyElementPoint's own comparison. The grouping loop below needs each
            // line's points to be adjacent after the sort.
            list.Sort();
            // With no points, list[0] throws and nothing is saved.
            int lineID = list[0].LineID;
            proto_sg.PLine_One pLine_One = new proto_sg.PLine_One { ID = lineID };
            for (int m = 0; m < list.Count; m++)
            {
                SkyElementPoint skyElementPoint = list[m];
                // Every point's segment end is checked; the end is found from Length and the
                // angle in SkyGlobal.AngleAll, e.g. Length 120 at 180° gives an end 120 below.
                float offsetX = skyElementPoint.Length * Mathf.Sin(Mathf.Deg2Rad * SkyGlobal.AngleAll[skyElementPoint.Dir]);
                float offsetY = skyElementPoint.Length * Mathf.Cos(Mathf.Deg2Rad * SkyGlobal.AngleAll[skyElementPoint.Dir]);
                // The x offset is subtracted, so a positive sine moves left. For example, Dir 1
                // (120°) with Length 120 gives offsets 103.9 and -60, so the end is at x - 103.9,
                // y - 60.
                Vector3 end = new Vector3(-offsetX + skyElementPoint.transform.localPosition.x, offsetY + skyElementPoint.transform.localPosition.y, 0f);
                if (lowestY > end.y)
                {
                    lowestY = end.y;
                }
                proto_sg.PPoint_One pPoint_One = new proto_sg.PPoint_One
                {
                    ID = list[m].PointID,
                    pos = new proto_sg.PVector2
                    {
                        x = skyElementPoint.transform.localPosition.x,
                        y = skyElementPoint.transform.localPosition.y
                    },
                    dir = skyElementPoint.Dir,
                    len = skyElementPoint.Length,
                    pointtype = skyElementPoint.PointType
                };
                // Each point's GotoPoint entries are copied one by one into the record.
                for (int n = 0; n < skyElementPoint.GotoPoint.Count; n++)
                {
                    pPoint_One.gotopoints.Add(skyElementPoint.GotoPoint[n]);
                }
                // Consecutive points with the same LineID share one PLine_One. When LineID
                // changes, the finished line is appended and a new one is started.
                if (lineID == skyElementPoint.LineID)
                {
                    pLine_One.points.Add(pPoint_One);
                }
                else
                {
                    pLevel_One.line_all.Add(pLine_One);
                    lineID = skyElementPoint.LineID;
                    pLine_One = new proto_sg.PLine_One { ID = lineID };
                    pLine_One.points.Add(pPoint_One);
                }
                if (m == list.Count - 1)
                {
                    pLevel_One.line_all.Add(pLine_One);
                }
            }
            pLevel_One.length = lowestY;
            // int.Parse throws on non-numeric difficulty text before SkyDataManager.SaveData runs,
            // so nothing is written.
            pLevel_One.difficulty = int.Parse(InputFieldDifficulty.text);
            Singleton<SkyDataManager>.Instance.SaveData(pLevel_One);
        }
    }
}
