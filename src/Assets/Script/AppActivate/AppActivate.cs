/*
 * Activates the app once. Activate checks a PlayerPrefs flag and, if it is unset, posts the
 * ActivateSetting fields through ServerCommunicate. OnReceive then stores the flag and raises
 * onSuccess, or raises onFail with the reply text.
 */
using UnityEngine;
using System.Linq;
using System;

/// <summary>
/// app 激活器
/// </summary>
public class AppActivate : MonoSingletonExtend<AppActivate>
{
	public bool auto = false;

	/// <summary>
	/// 成功時執行
	/// </summary>
	public Action onSuccess;
	/// <summary>
	/// 失敗時執行
	/// </summary>
	public Action<string> onFail;

	protected override void Awake ()
	{
		// This is set before base.Awake so the singleton is not kept across scene loads.
		dontDestroy = false;
		base.Awake ();
		if (auto) 
		{
			Activate ();
		}
	}

	/// <summary>
	/// 玩家激活
	/// </summary>
	public void Activate()
	{
		try 
		{
			// A stored 0, which is also the default for a missing key, means not yet activated.
			// Because queue is false, the request starts at once instead of waiting behind queued
			// requests.
			if (PlayerPrefs.GetInt (ActivateSetting.Instance.SaveKey, 0) == 0) 
			{
				ServerCommunicate.Instance.Send (ActivateSetting.Instance.URL, ActivateSetting.Instance.ToServer(), OnReceive, false);
			}else{
				if (onFail != null) 
				{
                    onFail.Invoke("already activate");
				}
				Debug.Log ("already activate");
			}
		} 
		catch (Exception e) 
		{
			Debug.LogWarning ("-- AppActivate Activate Fail. --");
			Debug.LogException (e);
		}
	}

	void OnReceive (WWW www)
	{
		Debug.Log ("www.text = " + www.text);

		// Any reply whose text lacks the substring "fail" counts as success, including an empty
		// reply.
		if (!www.text.Contains ("fail")) 
		{
			PlayerPrefs.SetInt (ActivateSetting.Instance.SaveKey, 1);
			if (onSuccess != null)
			{
                onSuccess.Invoke();
			}
		}else{
			if (onFail != null) 
			{
                onFail.Invoke(www.text);
			}
		}
	}



}
