// Stand-in for the phone plug-in's dialogs: each prints itself. The rate-us popup waits on an
// object named RateUsPopUp until the player picks a button (Answer RATED, REMIND or DECLINED).
using System;
using UnityEngine;

public class AndroidMessage
{
	public static AndroidMessage Create(string title, string message)
	{
		Debug.Log("Dialog " + title + ": " + message + " [OK]");
		return new AndroidMessage();
	}
}

public class AndroidRateUsPopUp : MonoBehaviour
{
	public event Action<AndroidDialogResult> OnComplete;

	string url;

	public static AndroidRateUsPopUp Create(string title, string message, string url)
	{
		var popup = new GameObject("RateUsPopUp").AddComponent<AndroidRateUsPopUp>();
		popup.url = url;
		Debug.Log("Dialog " + title + ": " + message + " [RATED] [REMIND] [DECLINED]");
		return popup;
	}

	public void Answer(string button)
	{
		var result = Enum.Parse<AndroidDialogResult>(button);
		if (result == AndroidDialogResult.RATED) Debug.Log("Opening " + url);
		OnComplete?.Invoke(result);
		Destroy(gameObject);
	}
}
