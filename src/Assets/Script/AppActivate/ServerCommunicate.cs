/*
 * Posts form data to URLs with WWW coroutines and passes each response to a callback. Requests
 * sent with queue true run one after another: crtSR marks the running chain, and each finished
 * queued request starts the next one from queueWaitSendInfo. Requests sent with queue false start
 * at once and run alongside the chain. After a successful response, SendInfo objects are pooled in
 * queueUnUseSendInfo for reuse.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

public class ServerCommunicate : MonoSingletonExtend<ServerCommunicate>
{
	public class SendInfo
	{
		public string url = string.Empty;
		public Action<WWW> callback;
		private WWWForm mForm = new WWWForm();

		public SendInfo(string inURL,Action<WWW> call)
		{
			url = inURL;
			callback = call;
		}

		public WWWForm form
		{
			get{ return mForm;}
		}

		public void AddData(string key, string value)
		{
			mForm.AddField (key,value);
		}

		public void Release()
		{
			mForm = new WWWForm ();
			callback = null;
		}
	}

	private Coroutine crtSR;
	private Queue<SendInfo> queueUnUseSendInfo = new Queue<SendInfo>();
	private Queue<SendInfo> queueWaitSendInfo = new Queue<SendInfo>();
	private string _userAgent = string.Empty;
	public string UserAgent 
	{
		get
		{
			if (string.IsNullOrEmpty (_userAgent)) 
			{
				// The string is built on first use as "(operating system; device model)" from
				// SystemInfo and then cached.
				_userAgent = string.Format ("({0}; {1})", SystemInfo.operatingSystem, SystemInfo.deviceModel);
			}
			return _userAgent;
		}
	}

	public void Send(string url, Dictionary<string, string> data, Action<WWW> callback, bool queue = true)
	{
		SendInfo tSInfo = null;
		if (queueUnUseSendInfo.Count == 0) 
		{
			tSInfo = new SendInfo (url, callback);
		} 
		else 
		{
			tSInfo = queueUnUseSendInfo.Dequeue ();
			// Release clears both the form and the callback, so url and callback must be assigned
			// after it, not before.
			tSInfo.Release ();

			tSInfo.url = url;
			tSInfo.callback = callback;
		}

		foreach (var pair in data) 
		{
			tSInfo.AddData (pair.Key, pair.Value);
		}

		if (!queue) 
		{
			StartCoroutine (SendAndReceive (tSInfo, false));
		} 
		else if (crtSR == null) 
		{
			crtSR = StartCoroutine (SendAndReceive (tSInfo));
		} 
		else 
		{
			queueWaitSendInfo.Enqueue (tSInfo);
		}
	}

	IEnumerator SendAndReceive (SendInfo info, bool fromQueue = true)
	{
		WWW www = new WWW (info.url, info.form);
		yield return www;

		// On an error only the message is logged: the callback does not run and the SendInfo is
		// not returned to the pool. A queued chain still moves on to its next request.
		if (www.error == null) 
		{
			if (info.callback != null) 
			{
				info.callback.Invoke (www);
			}
			www.Dispose ();
			queueUnUseSendInfo.Enqueue (info);
		} 
		else 
		{
			Debug.Log ("error : " + www.error);
		}

		// Only the queued chain advances here, so a direct send never clears or replaces crtSR.
		if (fromQueue) 
		{
			if (queueWaitSendInfo.Count > 0) 
			{
				crtSR = StartCoroutine (SendAndReceive(queueWaitSendInfo.Dequeue()));
			}	
			else 
			{
				crtSR = null;
			}
		}
	}
}
