/*
 * Each frame moves this object to its target's screen position, taken from Camera.main.
 */
using UnityEngine;

public class followHeadText : MonoBehaviour {

	public Transform target;

	void Start () {
	
	}

	void Update () {

		var pos = Camera.main.WorldToScreenPoint(target.position);  

		this.transform.position = pos; 
	}
}
