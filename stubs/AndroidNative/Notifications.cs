// Stand-in for the phone plug-in's settings, its local notifications and the push service: they
// print what they would start or schedule.
using System.Collections.Generic;
using UnityEngine;

public class AndroidNativeSettings
{
	public static readonly AndroidNativeSettings Instance = new AndroidNativeSettings();

	public string GameThriveAppID = "YOUR_GAMETHRIVE_APP_ID";
	public string GCM_SenderId = "YOUR_GCM_SENDER_ID";
}

public static class GameThrive
{
	public delegate void NotificationReceived(string message, Dictionary<string, object> additionalData, bool isActive);

	public static void Init(string appId, string senderId, NotificationReceived handler) =>
		Debug.Log("Push: started for app " + appId + ", sender " + senderId + ", received by " + handler.Method.Name);
}

public class AndroidNotificationManager : SA_Singleton<AndroidNotificationManager>
{
	int lastId;

	public int ScheduleLocalNotification(string title, string message, int seconds)
	{
		lastId++;
		Debug.Log("Notification " + lastId + " in " + seconds + " s: " + title + " - " + message);
		return lastId;
	}
}
