// Stand-in for the phone plug-in's singleton base: one instance of T on its own object, kept across
// scene loads.
using UnityEngine;

public class SA_Singleton<T> : MonoBehaviour where T : MonoBehaviour, new()
{
	static T _instance;

	public static T instance
	{
		get
		{
			if (!_instance)
			{
				var holder = new GameObject(typeof(T).Name);
				_instance = holder.AddComponent<T>();
				DontDestroyOnLoad(holder);
			}
			return _instance;
		}
	}
}
