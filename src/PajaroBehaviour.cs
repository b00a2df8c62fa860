/*
 * Drives a bird that picks one of three animator looks at start and idles in place. It flies off
 * once the Player-tagged object comes within 0.75 units in the XY plane. On take-off it increments
 * a scared-bird count in player preferences and notifies the achievement manager. From then on it
 * moves every frame along a fixed random upward direction.
 */
using UnityEngine;

public class PajaroBehaviour : MonoBehaviour {

	Transform play;
	Animator anim;

	public int pajaroRandom;
	bool triggerRun;

	bool inverso;

	Vector3 randomDir;

	int direccion;
	float velocidad;

	bool transicionAnimacion=true;

	// Use this for initialization
	void Start () {
	// Integer Random.Range excludes the upper bound, so the value is 1, 2 or 3, matching the three
	// branches below.
	pajaroRandom = Random.Range(1,4);

		play = GameObject.FindGameObjectWithTag("Player").GetComponent<Transform>();
		anim = transform.GetComponent<Animator>();


		if(pajaroRandom==1)
			anim.SetBool("Pajaro1",true);
		else if(pajaroRandom==2)
			anim.SetBool("Pajaro2",true);
		else if(pajaroRandom==3)
			anim.SetBool("Pajaro3",true);


	}
	
	// Update is called once per frame
	void Update () {

		if(!triggerRun)
		{
			if (Vector2.Distance(new Vector2(play.position.x, play.position.y), new Vector2(transform.position.x, transform.position.y)) < 0.75f)
			{


				
				float x = Random.Range(-1.0f, 1.0f);
				// y is at least 0.1, so the flight always heads upward.
				float y = Random.Range(0.1f, 1.0f);

				velocidad = Random.Range(4.5f,5.8f);

				if(x<0)
				{
					transform.localScale = new Vector3(-1,transform.localScale.y,transform.localScale.z);
				}
				else
				{
					transform.localScale = new Vector3(1,transform.localScale.y,transform.localScale.z);
				}

				randomDir = new Vector3(x,y,0.0f);
				// The direction is cut to length 0.5 and later multiplied by a speed of 4.5 to
				// 5.8, so the bird moves 2.25 to 2.9 units per second.
				randomDir = randomDir.normalized*0.5f;

				

				

				triggerRun = true;
				anim.SetTrigger("Volar");
				int contador = PlayerPrefs.GetInt("PatosAsustados");
				PlayerPrefs.SetInt("PatosAsustados",contador+1);
				HoF_achievementManager.instance.IncrementarPatos();

			}
			else{




				if(!transicionAnimacion){
					
					
					// Of the values 0 to 9, 1 pecks, 2 scratches, 3 to 9 idle, and 0 leaves the
					// animator unchanged. This runs each frame only after FinishedTransition
					// clears the flag.
					int rand = Random.Range(0,10);

					if(rand==1)
				anim.SetTrigger("Picotear");
					else if(rand==2)
						anim.SetTrigger("Rascarse");
					else if(rand >=3)
						anim.SetTrigger("Idle");


				}
				
			}
		}

		if(triggerRun)
		transform.Translate(randomDir * velocidad * Time.deltaTime, Space.World);

	}


	public void FinishedTransition()
	{
		transicionAnimacion=false;
	}

	public void DisableThis()
	{
		transform.GetComponent<Animator>().enabled=false;
	}
}
