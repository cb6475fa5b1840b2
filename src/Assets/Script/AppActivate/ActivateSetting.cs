/*
 * Holds the activation settings as a ScriptableObject asset loaded lazily from Resources under the
 * name "ActivateSetting". AppActivate reads its URL and save key from here and posts the fields
 * that ToServer returns.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// app 激活設定
/// </summary>
public class ActivateSetting : ScriptableObject
{
	static ActivateSetting mInstance;

	[Header("[app 名稱]")]
	[SerializeField] string mName = "AppName";
	[Header("[啟動網址]")]
	[SerializeField] string mURL = "URL";
	[Header("[存檔的KEY]")]
	[SerializeField] string mSaveKey = "AppActivate";

	public string Name 
	{
		get{return mName;}
	}
	public string URL 
	{
		get{return mURL;}
	}
	public string SaveKey 
	{ 
		get{return mSaveKey;}
	}

	/// <summary>
	/// The request carries a single form field, "appName", set to mName.
	/// </summary>
	public Dictionary<string, string> ToServer() 
	{
		var tdata = new Dictionary<string, string> ();
		tdata.Add ("appName", mName);
		return tdata;
	}

	public static ActivateSetting Instance 
	{
		get 
		{
			if (mInstance == null) 
			{
				// If no such asset exists, Resources.Load returns null, so the cache stays empty
				// and every access tries the load again.
				mInstance = (ActivateSetting)Resources.Load ("ActivateSetting", typeof(ActivateSetting));
			}
			return mInstance;
		}
	}

}
