/*
 * A pooled obstacle. On creation it caches and initializes its animator; each time the pool hands
 * it out, it becomes enabled and plays "100050". When hit, the player collider disables it and
 * plays another animation, whose completion hides the object. Get appends "0" to the name to form
 * the prefab path and renames the instance to the bare name.
 */
using UnityEngine;
using UnityEngine.UI;
using UGUILibrary;
using ResourceLibrary;

namespace GameSkyLibrary
{
	public class SkyObstacle : SkyElementBase, IPooledMonoBehaviour
	{
		public int ID;
		public int LevelNumber;
		public int LevelID;
		public int LineID;
		public int PointID;

		public Image image;
		public bool isEnable = false;
		private UIAnimatorScript m_uiAnimator;
		private Vector3 m_startPosition ;
		private Vector3 m_endPosition;

		public void OnCreate()
		{
			SoleID = gameObject.GetInstanceID();
			m_uiAnimator = GetComponent<UIAnimatorScript>();
			m_uiAnimator.Initialize();
		}

		public void OnGet()
		{
			isEnable = true;
			PlayAnimation("100050");
		}

		public void OnRecycle()
		{
			
		}

		void Update()
		{

		}

		public void Init()
		{

		}

		/// <summary>
		/// Solves for x at a given y on the line through the start and end positions, then moves
		/// the obstacle there. A vertical line keeps the start x. For example, start (0,0) and end
		/// (10,20) give k=2 and b=0, so y=8 gives x=4.
		/// </summary>
		private Vector3 CalculateX(float y)
		{
			Vector3 temp;
			if (m_startPosition.x == m_endPosition.x)
			{
				temp = new Vector3(m_startPosition.x, y, 0);
			}
			else
			{
				float k = (m_endPosition.y - m_startPosition.y) / (m_endPosition.x - m_startPosition.x);
				float b = m_endPosition.y - k * m_endPosition.x;
				float x = (y - b) / k;
				temp = new Vector3(x, y, 0);
			}
			transform.localPosition = temp;
			return temp;
		}

		private void OnEvent_DragingElement_OnClick(UIEvent uIEvent)
		{

		}

		private void OnEvent_ClickElement_OnClick(UIEvent uIEvent)
		{

		}

		public void PlayAnimation(string name)
		{
			if(name == "100050")
			{
				m_uiAnimator.PlayAnimator(name, null);
			}else{
				m_uiAnimator.PlayAnimator(name, () => {
					gameObject.SetActive(false);
				});
			}

		}

		public static GameObject Get(string resName)
        {

            GameObject tempGo = Singleton<GameObjectPool>.Instance.GetGameObject("GameSky/Scene/" + resName + "0", ResourceType.GameSky);
            tempGo.name = resName;
            return tempGo;
        }
	}
}
