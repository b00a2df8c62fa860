/*
 * On each mouse press, casts a zero-length 2D ray at the pressed world point and reacts to the
 * dialogue window found there. The captain window sets EsfingeExplosion; the sphinx window sets
 * StartTheKilling on its last label and otherwise advances to the next one.
 */
using UnityEngine;
using UnityEngine.UI;

public class touchInfo : MonoBehaviour {

	public Animator titleAnimator;
	
	// Update is called once per frame
	void Update () {
	
		if (Input.GetMouseButtonDown(0)){

			Debug.Log("Clicked"); 

			var tempPos = new Vector2(Input.mousePosition.x,Input.mousePosition.y);

			//http://docs.unity3d.com/ScriptReference/RaycastHit.html

			RaycastHit2D hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(tempPos),Vector2.zero);

			if(hit){

				if (hit.transform.gameObject.name == "VentanaCapitan"){

					titleAnimator.SetBool("EsfingeExplosion",true);

				}

				if (hit.transform.gameObject.name == "VentanaEsfinge"){

					if (hit.transform.GetComponent<dialogueTrigger>().numeroDeLabels == 1){
						
						titleAnimator.SetBool("StartTheKilling",true);

					}
					else{

						hit.transform.GetComponent<dialogueTrigger>().NextLabel();
					}
				}

				Debug.Log(hit.transform.gameObject.name);

			}

		}
	}
}
