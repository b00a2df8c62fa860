/*
 * Destroys its own GameObject destructionTime seconds after Start, half a second by default.
 */
using UnityEngine;

public class DestroyAfterAnim : MonoBehaviour {

    public float destructionTime = .5f;


	// Use this for initialization
	void Start () 
    {
            Invoke("Destruir",destructionTime);
	}

    void Destruir()
    {
        Destroy(gameObject);
    }


}
