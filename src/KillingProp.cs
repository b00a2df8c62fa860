/*
 * Component with empty Start and Update, adding no behaviour.
 */
using UnityEngine.UI;
using UnityEngine;

public class KillingProp : MonoBehaviour {
	
	void Start () {
		
	}
	
	void Update () {
		
	}
}
