/*
 * Schedules the sphinx's appearances at random. RandomizeAttacks picks a state and starts
 * WaitForXSeconds, which waits 0 to 19 whole seconds, fires the matching animator trigger, then
 * calls RandomizeAttacks again, so after Awake the cycle keeps itself going. Update also starts a
 * round once AwakeTheBeast has set awake, if no round is pending. ActionFinished, reached through
 * Camara.ActionEnded, clears secondsToAction.
 */
using UnityEngine;
using System.Collections;

public class sphinxController : MonoBehaviour {

    public Animator animation;
    enum Estados { Appearing, LeftToRightPassingBy, RightToLeftPassingBy, RayoLaser, SmashTheGround };
    Estados _status;

    bool awake = false;
    bool secondsToAction = false;

    bool randomizing = false;
	// Use this for initialization
	void Awake () 
    {
        
        RandomizeAttacks();
	}

    public void AwakeTheBeast()
    {
        // Sets Despierta only once; later calls do nothing while that animator bool stays true.
        if (!animation.GetBool("Despierta"))
        {
            animation.SetBool("Despierta", true);
            awake = true;
        }
    }
	
	// Update is called once per frame
	void Update () 
    {
        if (!randomizing && awake)
        {
            RandomizeAttacks();
        }
	}

    public void EnableRenderer()
    {
        renderer.enabled = true;
    }



    public void ActionFinished()
    {
        secondsToAction = false;
    }

    public void RandomizeAttacks()
    {
        if (!secondsToAction)
        {
        // Marks a round as pending, so Update does not start a second one.
        randomizing = true;
        int randomAction = Random.Range(1, 3);

            if (randomAction == 1)
            {
                _status = Estados.Appearing;
            }
            else if (randomAction == 2)
            {
                _status = Estados.LeftToRightPassingBy;
            }
            else if (randomAction == 3)
            {
                GetComponent<SpriteRenderer>().enabled = false;
                
                
                
                _status = Estados.RightToLeftPassingBy;
            }



        // A 0 still waits until the next frame before the trigger fires.
        int randomTime = Random.Range(0,20);
        Debug.Log( "Esfinge apareciendo " + _status + " en " + randomTime);
        StartCoroutine(WaitForXSeconds(randomTime));
        }
        else
        {
            RandomizeAttacks();
        }
    }

    IEnumerator WaitForXSeconds(int time)
    {
        yield return new WaitForSeconds(time);
        if (_status == Estados.Appearing)
        {
            
            animation.SetTrigger("Appear");
        }
        else if(_status == Estados.LeftToRightPassingBy)
        {
            animation.SetTrigger("LeftToRight");

        }
        else if (_status == Estados.RightToLeftPassingBy)
        {
            animation.SetTrigger("RightToLeft");

        }
        // Cleared just before rescheduling; the new round sets it again right away.
        randomizing = false;
        RandomizeAttacks();

    }

}
