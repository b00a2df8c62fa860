/*
 * While the runner is alive, scrolls the camera right at the runner's current speed and, while the
 * alert is on, keeps the alert sprite level with the runner's height. Its other public methods
 * switch on the sphinx object or its renderer, and forward ActionEnded to the sphinx.
 */
using UnityEngine;


public class Camara : MonoBehaviour {



    public ControladorRunner target;
    public GameObject alertSprite;
    bool alertEnabled = false;

    public sphinxController sphinx;

    // Update is called once per frame

	void Update () 
    {
        if (target && target.AskIfIsAlive())
            {
            //Movemos la cámara.
            transform.Translate(Vector2.right * target.runningSpeed * Time.deltaTime);
            transform.position.Normalize();

            if (alertEnabled)
            {
                alertSprite.transform.position = new Vector2(alertSprite.transform.position.x, target.transform.position.y);
            }

        }
	}

    public void SphinxEnable()
    {
        sphinx.gameObject.SetActive(true);
    }

    public void ActionEnded()
    {
        sphinx.ActionFinished();
    }

    public void SphinxRendererEnable()
    {
        sphinx.GetComponent<SpriteRenderer>().enabled = true;
    }

    public void EnableAlert()
    {
        // Toggles, so a second call turns the alert back off.
        if (alertEnabled)
        {
            alertSprite.SetActive(false);
            alertEnabled = false;
        }
        else
        {
            alertSprite.SetActive(true);
            alertEnabled = true;
        }




    }


}
