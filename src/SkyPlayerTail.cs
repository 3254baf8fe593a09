/*
 * A pooled component whose lifecycle hooks do nothing. Get fetches its object from the shared
 * GameObjectPool as a GameSky resource.
 */
using UnityEngine;
using GameSkyLibrary;
using UnityEngine.UI;
using UGUILibrary;
using ResourceLibrary;


public class SkyPlayerTail : MonoBehaviour, IPooledMonoBehaviour
{
	private const string Path = "";
	public void OnCreate()
	{
	}

	public void OnGet()
	{
	}

	public void OnRecycle()
	{

	}

	public static GameObject Get()
	{
	    return Singleton<GameObjectPool>.Instance.GetGameObject(string.Empty, ResourceType.GameSky);
	}
}
