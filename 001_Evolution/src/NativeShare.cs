/*
 * Shares a link as plain text through an Android send intent built with Unity's Java bridge. Share
 * chooses the path by platform, and ShareAndroid builds and launches the intent.
 */
using System;
using System.Runtime.InteropServices;
using UnityEngine;

public static class NativeShare
{
	/// <summary>
	/// On Android the system's share sheet gets the link; elsewhere the share is a log line.
	/// </summary>
	public static void Share([Optional] string url)
	{
		if (Application.platform == RuntimePlatform.Android)
			ShareAndroid(url);
		else
			Debug.Log("Share: " + url);
	}

	public static void ShareAndroid(string url)
	{
		Debug.Log("ShareAndroid");
		try
		{
			AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
			AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
			// The intent's action is the ACTION_SEND constant read from the Java Intent class.
			AndroidJavaObject intent = new AndroidJavaObject("android.content.Intent", new object[]
			{
				intentClass.GetStatic<string>("ACTION_SEND")
			});
			// The subject and the body get the same title prefix plus the url. A null url adds
			// nothing after the space, since C# concatenation treats null as empty.
			intent.Call<AndroidJavaObject>("putExtra", new object[]
			{
				intentClass.GetStatic<string>("EXTRA_SUBJECT"),
				"Evolution Idle RPG " + url
			});
			intent.Call<AndroidJavaObject>("putExtra", new object[]
			{
				intentClass.GetStatic<string>("EXTRA_TEXT"),
				"Evolution Idle RPG " + url
			});
			intent.Call<AndroidJavaObject>("setType", new object[]
			{
				"text/plain"
			});
			// The intent is launched from Unity's current activity.
			AndroidJavaObject currentActivity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
			currentActivity.Call("startActivity", new object[]
			{
				intent
			});
		}
		catch (Exception ex)
		{
			// Any bridge failure is logged by its message only and is not rethrown to the caller.
			Debug.LogError(ex.Message);
		}
	}
}
