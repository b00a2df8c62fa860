/*
 * Pressing K snaps this object onto the camera's alert sprite and, unless a timer is already
 * pending, starts a 4 to 9 second wait, after which ComeSphinx starts its Animator. Meanwhile each
 * frame eases it toward a point 2.5 units left of the alert sprite, except during the one-second
 * pause that SwapDisparar sets. RayoRecto toggles the straight-ray object.
 */
using UnityEngine;
using System.Collections;

public class Ataques : MonoBehaviour {
    public Camara camRunner;
    bool disparando;


    public GameObject rayoRecto;

    bool inTimer = false;
    bool SphinxRayAttacking;




	// Update is called once per frame
	void Update () 
    {
        //Movimiento de la imagen de aviso.
        if (SphinxRayAttacking && !disparando)
        {
        // A factor of deltaTime * 2 closes a fixed share of the remaining gap each frame, about
        // 3.3% at 60 fps, so the motion slows as it arrives.
        transform.position = Vector2.Lerp(transform.position, new Vector2(camRunner.alertSprite.transform.position.x - 2.5f, camRunner.alertSprite.transform.position.y) , Time.deltaTime * 2) ;
        }


        if (Input.GetKeyDown(KeyCode.K))
        {
            SphinxRayAttacking = true;
            transform.position = new Vector2(camRunner.alertSprite.transform.position.x, camRunner.alertSprite.transform.position.y);



            if (!inTimer)
            {
               StartCoroutine(TimerRandom(4, 10));

            }



        }
	}





    IEnumerator TimerRandom(int min, int max)
    {
        inTimer = true;
        yield return new WaitForSeconds(Random.Range(min, max));
        inTimer = false;
        ComeSphinx();
    }


    public void ComeSphinx()
    {
        GetComponent<Animator>().enabled = true;
        // Layer -1 plays the first state named Start, and normalized time 0 restarts it from the
        // beginning even if it is already playing.
        GetComponent<Animator>().Play("Start", -1, 0);
    }

    public void SwapDisparar()
    {
        if (!disparando)
        {

            StartCoroutine(StahpMoving());
        }

    }

    public void RayoRecto()
    {
        if (rayoRecto.activeSelf)
        {
            rayoRecto.SetActive(false);
        }
        else
        {
            rayoRecto.SetActive(true);
        }



    }




    IEnumerator StahpMoving()
    {
        disparando = true;
        yield return new WaitForSeconds(1f);
        disparando = false;
    }




}
