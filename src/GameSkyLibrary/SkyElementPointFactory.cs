/*
 * Prepares the pool factory for path points. It loads the point prefab once and hides it, finds
 * the pool parent in the scene, and keeps the first non-null use parent before deferring to the
 * base Init. Get casts the base result to SkyElementPoint.
 */
using UnityEngine;
using UGUILibrary;

namespace GameSkyLibrary
{
	public class SkyElementPointFactory : SkyElementBaseFactory
	{
		public static SkyElementPointFactory Instance;
		public override void Init(Transform useParent = null)
		{
			if (m_prefabItem == null)
			{
				m_prefabItem = Resources.Load("GameSky/Scene/100010") as GameObject;
				m_prefabItem.gameObject.SetActive(false);
			}

			if (m_parent == null)
			{
				m_parent = GameObject.Find("Canvas/Scene/LinePool").transform;
			}
			if (m_useParent == null)
			{
				m_useParent = useParent;
			}
			m_name = "100010";
			base.Init();
		}

		public SkyElementPoint Get(int id)
		{
			SkyElementPoint item = base.Get(id) as SkyElementPoint;
			return item;
		}
	}
}
