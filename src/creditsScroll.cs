using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Start and Update do nothing; only the ScrollRect reference is held.
/// </summary>
public class creditsScroll : MonoBehaviour {

	public ScrollRect scroll;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	}
}
