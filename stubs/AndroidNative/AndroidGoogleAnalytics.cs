// Stand-in for the phone plug-in's analytics service: it prints each hit it would send.
using UnityEngine;

public class AndroidGoogleAnalytics : SA_Singleton<AndroidGoogleAnalytics>
{
	public void StartTracking() => Debug.Log("Analytics: tracking started");

	public void SendView(string screen) => Debug.Log("Analytics: view " + screen);

	public void SendEvent(string category, string action, string label, long value) =>
		Debug.Log("Analytics: event " + category + " / " + action + " / " + label + " / " + value);
}
