using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Background runner. It stays still until the player comes within 6.5 units, then runs forward for
/// good at its own speed. It jumps on obstacle tags, or on leaving a jump trigger with no ground
/// under emptyChecker.
/// </summary>
public class otherRunners : MonoBehaviour {

	public string estiloDeNPC;

	private enum Estados {
		Running,
		Sliding,
		Jumping,
		PushDown
	}

	public GameObject prefabHumoSuelo;

	public float fuerzaDeSalto = 1f;
	public float runningSpeed = 1f;
	public bool grounded = true;
	private bool isAlive = true;
	private float groundCheckRadio = 0.02f;
	private float emptyCheckRadio = 0.005f;
	public float jumpStr = 1f;

	[HideInInspector]
	public Vector2 startingPoint;


	private bool doubleJump = true;
	private bool enableGroundChecking = true;

	public GameObject RayoToBottom;


	private GameObject oldTopObject;

	public AudioClip sonidoSalto;
	private bool jumped = true;

	Estados _estado;


	public Animator anim;
	
	
	public LayerMask layerSuelo;

	public Transform floorChecker;
	public Transform emptyChecker;

	public bool occupied;

	private bool jumpNow = false;

	int rand;
	int randomNPC;

	bool comprobandoFront = false;
	Transform play;
	
	bool triggerRun;
	bool inverso;

	void Awake()
	{
		


		// Both bounds are floats here, so any speed from 1 to 1.75 can come out, not just whole
		// numbers.
		runningSpeed = Random.Range(1, 1.75f);



		// The int overload excludes the upper bound, so this is 0 or 1. About half the runners are
		// mirrored and run left.
		inverso = System.Convert.ToBoolean(Random.Range(0, 2));
		if (inverso)
		{
			gameObject.transform.localScale = new Vector3(-transform.localScale.x, transform.localScale.y, transform.localScale.z);
		}
	}

	// Use this for initialization
	void Start () {

		// The upper bound is excluded, so the index is always valid. npcList must not be empty, or
		// the lookup below fails on index 0.
		randomNPC = Random.Range(0,GameManager.instance.npcList.Length);

         play = GameObject.FindGameObjectWithTag("Player").GetComponent<Transform>();


		estiloDeNPC = GameManager.instance.npcList[randomNPC].ToString();
		// The Animator needs a bool parameter with exactly this name to pick the look.
		anim.SetBool(estiloDeNPC, true);

	}

	void Slide()
	{

		_estado = Estados.Sliding;
		anim.SetBool("sliding", true);
	}

	

	// Update is called once per frame
	void Update () {


         // OnTriggerExit2D only jumps while this is false, meaning no ground under emptyChecker.
         occupied = Physics2D.OverlapCircle(emptyChecker.position, emptyCheckRadio, layerSuelo);

         // Once set, triggerRun is never cleared, so the runner does not stop again on its own.
         if (Vector2.Distance(new Vector2(play.position.x, play.position.y), new Vector2(transform.position.x, transform.position.y)) < 6.5f && !triggerRun)
         {
         	triggerRun=true;
         }

         
		


		//Si estoy vivo
		if(isAlive==true && triggerRun)
		{


		
			

			
			//Si tengo que comprobar si estoy en el suelo
			if(enableGroundChecking==true){
				//El piso que cuenta es igual a la comprobacion
				grounded = Physics2D.OverlapCircle(floorChecker.position, groundCheckRadio, layerSuelo);
			}

			if(grounded==true){
				
				

					
				//Compruebo que la animacion de salto no este cargada, si lo esta la cancelo
				if(anim.GetBool("jumping")==true)
				{
					anim.SetBool("jumping",false);
				}
				//instanciacion de humo
				if(jumped==true)
	        	{
	        		Instantiate(prefabHumoSuelo, transform.position, prefabHumoSuelo.transform.rotation);
	        	}

	        	//Si estoy deslizando no se cambia de estado.. Si no, corre.
	        	if(_estado!=Estados.Sliding){
					_estado = Estados.Running;
				}
				//Cancelo el salto


				jumped=false;
			}

				//Si NO estoy en el suelo
				if(grounded==false){
				jumped=true;

				// While airborne, this blocks the jump-trigger exit from starting another jump.
				occupied = true;

				//Comienzo animacion de salto

				anim.SetBool("jumping",true);
			

				
				}

			//Si estoy vivo... Me muevo hacia adelante
			if(inverso){
				transform.Translate(-Vector2.right * Time.deltaTime * runningSpeed);
			}
			else
				transform.Translate(Vector2.right * Time.deltaTime * runningSpeed);


		}

	}

	/// <summary>
	/// Acts only when grounded. Ground checking pauses for 0.02 s so the overlap circle does not
	/// report ground again before the body lifts off.
	/// </summary>
	void Salto(){


		if(grounded==true){

			grounded = false;

			StartCoroutine(PausarGroundChecking());

			
			anim.SetBool("jumping",true);
			
			_estado = Estados.Jumping;
			// Horizontal velocity is zeroed; forward motion comes only from Translate in Update.
			rigidbody2D.velocity = new Vector2(0,jumpStr);
			jumped=true;


		}






	}

	/// <summary>
	/// With the collider gone, Update disabled and the body kinematic, the runner stays put until
	/// it is destroyed 0.4 s later (0.2 + 0.2).
	/// </summary>
	public void StopRunning(){

		Destroy(collider2D);
		enabled=false;
		anim.SetBool("teleport",true);
		rigidbody2D.isKinematic=true;
		StartCoroutine(DestroyAfterAnim(0.2f));


	}


	IEnumerator PausarGroundChecking(){


		enableGroundChecking=false;

		yield return new WaitForSeconds (0.02f);

		enableGroundChecking = true;

	}

	IEnumerator DestroyAfterAnim(float length){
		yield return new WaitForSeconds(length + 0.2f);
		Destroy(gameObject);
	}

	//Cuando entro al trigger
	void OnTriggerEnter2D(Collider2D col)
	{

		if(col.CompareTag("ObstacleNPC")||col.CompareTag("Obstacle")||col.CompareTag("ObstacleNPCJumpSlide")){



			Salto();

		}


	}

	/// <summary>
	/// This repeats every physics step during overlap; the grounded check in Salto keeps it from
	/// jumping again in the air.
	/// </summary>
	void OnTriggerStay2D(Collider2D col)
	{

		if(col.CompareTag("ObstacleNPC")||col.CompareTag("Obstacle")||col.CompareTag("ObstacleNPCJumpSlide")){

			Salto();
		}


	}

	void OnTriggerExit2D (Collider2D collider)
	{
		
		if(collider.CompareTag("NPCJumpTrigger")&& occupied==false)
		{
			rand = Random.Range(0,4);
			Salto();

		}


	}
}
