/*
 * Ten seconds after Start, destroys its GameObject, but only if the runner is alive at that
 * moment; the check is not repeated, so otherwise the object stays.
 */
using UnityEngine;

public class DestructorDeMundos : MonoBehaviour {
    public ControladorRunner runner;
	// Use this for initialization
    void Awake()
    {
        runner = GameObject.FindGameObjectWithTag("Player").GetComponent<ControladorRunner>();

    }
	void Start () 
    {
        Invoke("Destruir",10);
	}

    void Destruir()
    {
        if (runner.AskIfIsAlive())
        {
            Destroy(gameObject);

        }
    }
}
