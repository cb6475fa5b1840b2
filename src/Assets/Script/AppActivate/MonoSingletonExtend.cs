/*
 * Generic MonoBehaviour singleton. When none is registered, Instance creates a GameObject named
 * after T plus "#", and the component's Awake registers itself, optionally surviving scene loads.
 */
using UnityEngine;

/// <summary>
/// Mono singleton extend.
/// </summary>
public class MonoSingletonExtend<T> : MonoBehaviour where T:MonoBehaviour
{

	[Header("[換場景時不要刪除]")]
	[SerializeField]
	protected bool dontDestroy = true;
	private static bool isQuit = false;
	private static T mInstance;

	public static T Instance
	{
		get 
		{
			// Once the application has started quitting, nothing new is created and the stored
			// reference is returned as it is.
			if (!isQuit) 
			{
				if (MonoSingletonExtend<T>.mInstance == null) 
				{
					new GameObject (typeof(T).Name + "#").AddComponent<T> ();
				}
			}
			return MonoSingletonExtend<T>.mInstance;
		}
	}

	protected virtual void Awake ()
	{
		if (dontDestroy) 
		{
			DontDestroyOnLoad (gameObject);
		}
		// The last component of T to run Awake replaces any earlier one as the instance.
		MonoSingletonExtend<T>.mInstance = this as T;
	}

	private void OnApplicationQuit ()
	{
		isQuit = true;
	}
}
