/*
 * Builds the visuals for one path point of a level and returns them to the pool afterwards. Init
 * looks up the point's data by level, line and point ID. It sizes and rotates the image to the
 * point's length and direction and places it. It then refreshes three kinds of pooled helper: a
 * marker for HEBING points, a direction-specific marker for FENSAN points, and markers at each
 * goto target of a FENSAN point. Gold lays pooled coins along the point's length, and UnInit hands
 * every held helper back to the pool. The refresh steps reuse or recycle what they held before, so
 * Init can run again on the same component.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UGUILibrary;
using ResourceLibrary;
using proto_sg;

namespace GameSkyLibrary
{
	public class SkyElementPoint : SkyElementBase, System.IComparable<SkyElementPoint>
	{
		public int ID;
		public int LevelNumber;
		public int LevelID;
		public int LineID;
		public int PointID;
		public Image image;
		public Image Knob;
		/// <summary>
		/// Becomes the image height and the span that Gold fills with coins. If no point data is
		/// found, it keeps its previous value.
		/// </summary>
		public float Length;
		/// <summary>
		/// Index into SkyGlobal.AngleAll for rotation and coin placement. FenSanPoint also branches
		/// on the values 1 and 2.
		/// </summary>
		public int Dir;
		public int ObstacleCount;
		public PPoint_One.PointType PointType;
		/// <summary>
		/// Packed goto IDs copied from the point data. MergePoint splits them back apart with /
		/// 1000 and % 1000.
		/// </summary>
		public List<int> GotoPoint = new List<int>();
		/// <summary>
		/// Created once, then only toggled active by HeBingPoint. It is recycled only in UnInit.
		/// </summary>
		private GameObject m_heBingItem;
		/// <summary>
		/// Recycled and fetched again on every Init, because its prefab depends on Dir.
		/// </summary>
		private GameObject m_fenSanItem;

		/// <summary>
		/// Coins owned by this point. Gold resizes this list, and UnInit empties it.
		/// </summary>
		private List<GameObject> m_goldItems = new List<GameObject>();
		/// <summary>
		/// Markers at goto targets, rebuilt by each MergePoint call.
		/// </summary>
		private List<GameObject> m_allGotoItem = new List<GameObject>();
		private void Awake()
		{

		}
		/// <summary>
		/// Returns all pooled helpers, then clears the lists and fields so a later Init starts from
		/// nothing. The two single markers are handed to the pool whether or not they were created.
		/// </summary>
		public override void UnInit()
		{
			for (int i = 0; i < m_goldItems.Count; i++)
			{
				Singleton<GameObjectPool>.Instance.RecycleGameObject(m_goldItems[i]);
			}
			m_goldItems.Clear();
			for (int i = 0; i < m_allGotoItem.Count; i++)
			{
				Singleton<GameObjectPool>.Instance.RecycleGameObject(m_allGotoItem[i]);
			}
			m_allGotoItem.Clear();

			Singleton<GameObjectPool>.Instance.RecycleGameObject(m_heBingItem);
			m_heBingItem = null;
			Singleton<GameObjectPool>.Instance.RecycleGameObject(m_fenSanItem);
			m_fenSanItem = null;
		}

		public void Init()
		{
			// The GameObject's instance ID serves as this element's SoleID.
			SoleID = gameObject.GetInstanceID();
			PPoint_One temp = Singleton<SkyDataManager>.Instance.GetPointOneData(LevelID, LineID, PointID);
			// If no data is found, the fields keep their earlier values, and the placement below
			// still runs with them.
			if (temp != null)
			{
				ID = LineID * 1000 + PointID;
				PointType = temp.pointtype;
				Length = temp.len;
				Dir = temp.dir;
				// Clearing first stops goto IDs from piling up over repeated Init calls.
				GotoPoint.Clear();
                for (int i = 0; i < temp.gotopoints.Count; i++)
                {
                    GotoPoint.Add(temp.gotopoints[i]);
                }
			}

			(image.transform as RectTransform).sizeDelta = new Vector2((image.transform as RectTransform).sizeDelta.x, Length);
            // The rotation is the table angle minus 180 degrees, so an angle of 270 gives a z
            // rotation of 90.
            transform.localEulerAngles = new Vector3(0, 0, SkyGlobal.AngleAll[Dir] - 180f);
            // The position must be set before the three helper steps, because each of them copies
            // transform.localPosition.
            transform.localPosition = Singleton<SkyDataManager>.Instance.GetUsePointPosition(LevelNumber, ID);
			HeBingPoint();
			FenSanPoint();
			MergePoint();
		}

		void Update()
		{

		}

		/// <summary>
		/// 生成金币
		/// </summary>
		public void Gold()
		{
			// Gold is placed along the direction (-sin, cos) of the angle, i.e. the direction
			// turned 90 degrees.
			// The coin count is length divided by spacing with the rest dropped, e.g. 250 / 100
			// gives 2 coins; the pool is grown or shrunk to exactly that count.
			int goldcount = (int)(Length / SkyGlobal.S_GOLDINTERVAL);
			for (int i = m_goldItems.Count; i < goldcount; i++)
			{
				SkyGoldItem temp = SkyGoldItem.Get();
				temp.LineID = LineID;
				temp.PointID = PointID;
				m_goldItems.Add(temp.gameObject);
			}
			for (int i = m_goldItems.Count - 1; i >= goldcount; i--)
			{
				Singleton<GameObjectPool>.Instance.RecycleGameObject(m_goldItems[i]);
				m_goldItems.RemoveAt(i);
			}
			for (int i = 0; i < goldcount; i++)
			{
				// Rounding snaps each offset to whole units. With spacing 100 and an angle of 90,
				// coin i lands at (-100·i, 0) from the point, since the cosine's tiny remainder
				// rounds away.
				float changeX = SkyGlobal.S_GOLDINTERVAL * i * Mathf.Sin(Mathf.Deg2Rad * SkyGlobal.AngleAll[Dir]);
				float changeY = SkyGlobal.S_GOLDINTERVAL * i * Mathf.Cos(Mathf.Deg2Rad * SkyGlobal.AngleAll[Dir]);
				changeX = Mathf.Round(changeX);
				changeY = Mathf.Round(changeY);
				// The sum is stored in a Vector2, so each coin's local z ends up as 0.
				Vector2 position = new Vector3(-changeX, changeY) + transform.localPosition;
				m_goldItems[i].transform.localPosition = position;
			}
		}

		/// <summary>
		/// For HEBING points the marker is shown at this point's position. For any other type an
		/// existing marker is hidden and kept for reuse.
		/// </summary>
		private void HeBingPoint()
		{
			if (PointType == PPoint_One.PointType.HEBING)
			{
				if (m_heBingItem == null)
				{
					m_heBingItem = SkyMergePointItem.Get();
				}
				else
				{
					m_heBingItem.SetActive(true);
				}
				m_heBingItem.transform.localPosition = transform.localPosition;
			}
			else
			{
				if (m_heBingItem != null)
				{
					m_heBingItem.SetActive(false);
				}
			}
		}

		/// <summary>
		/// Any previous marker is recycled first. A FENSAN point then gets one of three prefabs
		/// picked by Dir: 1, 2, or anything else. The marker is parented under the container that
		/// UseParentResMap holds for the same resource ID string.
		/// </summary>
		private void FenSanPoint()
		{
			Singleton<GameObjectPool>.Instance.RecycleGameObject(m_fenSanItem);
			m_fenSanItem = null;
			if (PointType == PPoint_One.PointType.FENSAN)
			{
				int fenSanID = 0;
				if (Dir == 1)
				{
					m_fenSanItem = Singleton<GameObjectPool>.Instance.GetGameObject("GameSky/Scene/300060", ResourceType.GameSky);
					fenSanID = 300060;
				}
				else if (Dir == 2)
				{
					m_fenSanItem = Singleton<GameObjectPool>.Instance.GetGameObject("GameSky/Scene/300070", ResourceType.GameSky);
					fenSanID = 300070;
				}
				else
				{
					m_fenSanItem = Singleton<GameObjectPool>.Instance.GetGameObject("GameSky/Scene/300080", ResourceType.GameSky);
					fenSanID = 300080;
				}
				m_fenSanItem.transform.SetParent(Singleton<SkyDataManager>.Instance.UseParentResMap[fenSanID.ToString()]);
				m_fenSanItem.transform.localPosition = transform.localPosition;
			}
		}
		/// <summary>
		/// 合并
		/// </summary>
		private void MergePoint()
		{
			//回收
			for (int i = 0; i < m_allGotoItem.Count; i++)
			{
				Singleton<GameObjectPool>.Instance.RecycleGameObject(m_allGotoItem[i]);
			}
			m_allGotoItem.Clear();
			//添加
			if (PointType == PPoint_One.PointType.FENSAN)
			{
				for (int i = 0; i < GotoPoint.Count; i++)
				{

					PPoint_One mergePoint = Singleton<SkyDataManager>.Instance.GetPointOneData(LevelID, GotoPoint[i] / 1000, GotoPoint[i] % 1000);
					if (mergePoint == null)
					{
						continue;
					}
					int resID = 0;
					int resID1 = 0;
					// The target's direction picks up to two resource IDs. Directions 4 and 5
					// yield one ID, and any value outside 1 to 5 leaves both at 0, so nothing is
					// added for that target.
					if (mergePoint.dir == 1)
					{
						resID1 = 100070;
						resID = 300010;
						
					}
					if (mergePoint.dir == 2)
					{
						resID1 = 100080;
						resID = 300020;
					}
					if (mergePoint.dir == 3)
					{
						resID1 = 100090;
						resID = 300030;
						
					}
					if (mergePoint.dir == 4)
					{
						resID1 = 300040;
						resID = 0;
					}
					if (mergePoint.dir == 5)
					{
						resID1 = 300050;
						resID = 0;

					}
                    GameObject tempItem = null;
					if (resID1 != 0)
                    {
                        // Each resource is fetched, parented under its own container and placed at
                        // the target's position. It is tracked in m_allGotoItem so that the next
                        // MergePoint or UnInit recycles it.
                        tempItem = Singleton<GameObjectPool>.Instance.GetGameObject("GameSky/Scene/" + resID1.ToString(), ResourceType.GameSky);
						tempItem.transform.SetParent(Singleton<SkyDataManager>.Instance.UseParentResMap[resID1.ToString()]);
						tempItem.transform.localPosition = Singleton<SkyDataManager>.Instance.GetUsePointPosition(LevelNumber,GotoPoint[i]);
						m_allGotoItem.Add(tempItem);
					}
					if(resID != 0)
					{
						tempItem = Singleton<GameObjectPool>.Instance.GetGameObject("GameSky/Scene/" + resID.ToString(), ResourceType.GameSky);
						tempItem.transform.SetParent(Singleton<SkyDataManager>.Instance.UseParentResMap[resID.ToString()]);
						tempItem.transform.localPosition = Singleton<SkyDataManager>.Instance.GetUsePointPosition(LevelNumber,GotoPoint[i]);
						m_allGotoItem.Add(tempItem);

					}
				}
			}
		}
		public void AddObstacle(int resID)
		{

		}
		public void AddNextPoint()
		{

		}

		private void OnEvent_DragingPoint_OnClick(UIEvent uIEvent)
		{

		}
		private void SetPosition(Vector3 pos)
		{
			transform.position = pos;
		}

		private void OnEvent_ClickPoint_OnClick(UIEvent uIEvent)
		{

		}
        public int CompareTo(SkyElementPoint other)
        {
            if (LineID != other.LineID)
            {
                return LineID.CompareTo(other.LineID);
            }
            else
            {
                return PointID.CompareTo(other.PointID);
            }
        }
    }
}
