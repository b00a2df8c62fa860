using UnityEngine;

/// <summary>
/// Background layer that slides left at a fraction of the player's speed and stops when the player
/// dies.
/// </summary>
public class parallaxMover : MonoBehaviour {

	public ControladorRunner runner;

	public  parallaxingController parallaxing;

	public float movingSpeedPlus=0.2f;

	bool insideCamera = true;

	// Use this for initialization
	void Start () {
			// Needs objects tagged Player (with ControladorRunner) and ParallaxController.
			runner = GameObject.FindGameObjectWithTag("Player").GetComponent<ControladorRunner>();
			parallaxing = GameObject.FindGameObjectWithTag("ParallaxController").GetComponent<parallaxingController>();
	}
	
	// Update is called once per frame
	void Update () {
	
		float speed = runner.ReturnCurrentSpeed();

		// Example: player speed 10 × movingSpeedPlus 0.2 moves the layer 2 units per second.
		if(runner.AskIfIsAlive() && insideCamera)
		transform.Translate(-Vector2.right * speed * movingSpeedPlus * Time.deltaTime);
	}


	void OnTriggerExit2D (Collider2D collider)
	{
		//Si sali del controlador para aparecer otra imagen, entonces aparece la que sigue
		if(collider.CompareTag("ParallaxController"))
		{
			// The layer's own tag picks the prefab and must match one of the names in Spawn.
			parallaxing.Spawn(tag);
		}


		if(collider.CompareTag("ParallaxDestroyer"))
			Destroy(gameObject);
		


			
	}

	

}
