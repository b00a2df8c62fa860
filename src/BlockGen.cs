using UnityEngine;

/// <summary>
/// Spawns a random prefab from blockSlowSpeed at this object's position. It reschedules itself
/// after a random delay for as long as the runner is alive.
/// </summary>
public class BlockGen : MonoBehaviour {

    public GameObject[] blockSlowSpeed;
    public GameObject[] blockMidSpeed;
    public GameObject[] blockHiSpeed;


    public float tiempoMin = 1;
    public float tiempoMax = 2;

    public bool afectaSpeedPlayer = false;
    public bool puedeSerVacio;



    float lastGenerated;

    public ControladorRunner red;

	// Use this for initialization
	void Start () {
        red = GameObject.FindGameObjectWithTag("Player").GetComponent<ControladorRunner>();
        Generate();
	}



    /// <summary>
    /// Each call schedules the next one with Invoke. The chain ends once a call finds the runner
    /// dead. With puedeSerVacio set, a roll of 1 or 2 spawns nothing but still reschedules.
    /// </summary>
    private void Generate()
    {
        if (red.AskIfIsAlive())
        {
            // Speed bands set the delay range. For example, speed 2.5 gives 1.5 to 2 seconds. From
            // speed 5 up, both ends of the range are themselves rolled on every call.
            if (afectaSpeedPlayer)
            {
                if (red.ReturnCurrentSpeed() <= 2)
                {
                    tiempoMin = 1.7f;
                    tiempoMax = 3;
                }
                else if (red.ReturnCurrentSpeed() <= 3 && red.ReturnCurrentSpeed() > 2)
                {
                    tiempoMin = 1.5f;
                    tiempoMax = 2;
                }
                else if (red.ReturnCurrentSpeed() <= 5 && red.ReturnCurrentSpeed() > 3)
                {
                    tiempoMin = 1.3f;
                    tiempoMax = 2;
                }
                else if (red.ReturnCurrentSpeed() >= 5)
                {
                    tiempoMin = Random.Range(.5f, .7f);
                    tiempoMax = Random.Range(1, 1.7f);
                }

            }

            if (puedeSerVacio)
            {
                // The integer overload excludes the maximum, so this yields 0, 1 or 2.
                int randomTemporizador = Random.Range(0, 3);
                float cuandoNuevoBloque = Random.Range(tiempoMin, tiempoMax);
                if (randomTemporizador == 0)
                {
                    // A delay equal to the previous one skips the spawn but still reschedules.
                    if (cuandoNuevoBloque != lastGenerated)
                    {
                        lastGenerated = cuandoNuevoBloque;
                        //se instancia un prefab y siempre se genera con la posicion de este objeto, para no instanciar el prefab en global zero
                        Instantiate(blockSlowSpeed[(Random.Range(0, blockSlowSpeed.Length))], transform.position, transform.rotation);
                    }
                }

                Invoke("Generate", cuandoNuevoBloque);
            }
            else
            {
                float cuandoNuevoBloque = Random.Range(tiempoMin, tiempoMax);
                if (cuandoNuevoBloque != lastGenerated)
                {
                    lastGenerated = cuandoNuevoBloque;
                    //se instancia un prefab y siempre se genera con la posicion de este objeto, para no instanciar el prefab en global zero

                    Instantiate(blockSlowSpeed[(Random.Range(0, blockSlowSpeed.Length))], transform.position, transform.rotation);
                }

                Invoke("Generate", cuandoNuevoBloque);
            }
        }
    
    }

}
