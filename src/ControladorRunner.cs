/*
 * Runs the player character. Each unpaused frame it checks the floor and ceiling, swaps the
 * running and sliding collider sets, moves right at runningSpeed and reads the C and V keys;
 * DashMobile and ReleaseDashButton give the same slide or slam from touch. FixedUpdate raises
 * runningSpeed, and OnTriggerEnter2D applies hazards and pickups by tag. Hits lower vidaPlayer
 * from 2. Reaching 0, falling below y = -3 or touching a killing tag calls KillRunner, after which
 * AskIfIsAlive returns false to the camera and the spawners.
 */
using UnityEngine;
using System.Collections;

public class ControladorRunner : MonoBehaviour {
    public Camera backgroundCamera;
    public Camera guiCamera;
    public Camera mainCamera;
    /// <summary>
    /// Taken from the main camera in Start; its Stronk trigger fires on obstacle hits and on death.
    /// </summary>
    Animator animadorCamara;
    public Transform puntoMedioCamara;
    public GameObject prefabRopaDestruyendo;
    public GameObject prefabHumoSuelo;
    public GameObject prefabGases;
    public GameObject prefabEnergyInterface;
    public audioFiles audioFiles;
    public GameObject thankYouObject;
    public GameObject slidingSet;
    public GameObject runningSet;
    /// <summary>
    /// Layers that count as solid for both the floor check and the ceiling check.
    /// </summary>
    public LayerMask layerSuelo;
    public Transform floorChecker;
    public Transform topChecker;
    public Animator anim;
    /// <summary>
    /// True while topChecker touches the floor layers, which keeps the slide stance under a low
    /// ceiling.
    /// </summary>
    bool cantChangeStance;
    GameObject oldTopObject;
    [HideInInspector]
    public Vector2 startingPoint;
    float contador;
    bool pressingDash = false;
    public bool sirArthurMode = false;
    /// <summary>
    /// Holds the whole-second Time.time at which armor mode is meant to end; Update only logs the
    /// seconds left.
    /// </summary>
    float sirArthurTime = 20f;


    #region variables
    //Máquina de estados
    
    enum Estados  {Running, Sliding, Jumping, PushDown};
    Estados _estado;

    //Variables iniciales del player

    
    public float fuerzaDeSalto = 1f;
    public float runningSpeed = 1;
    /// <summary>
    /// 2 is full health and 1 follows a hit; reaching 0 kills. The value is copied to the
    /// animator's vida each physics step.
    /// </summary>
    public int vidaPlayer = 2;
    /// <summary>
    /// Share of the current speed added per second: at speed 3 and 0.01, the gain is 0.03 units per
    /// second.
    /// </summary>
    public float multiplicadorVelocidad = 0.01f;
    public float limiteSpeed = 5f;
    public float limiteHardMode = 13;

    /// <summary>
    /// Charges for air jumps after the double jump; energy drinks refill them up to 3.
    /// </summary>
    public int extraJumps = 2;


    public bool grounded = true;
    private bool isAlive = true;

    //GroundChecker
    private float groundCheckRadio = 0.02f;


    /// <summary>
    /// Vertical velocity set by every jump tier; horizontal motion comes from Translate, not the
    /// rigidbody.
    /// </summary>
    public float jumpStr = 1f;
    /// <summary>
    /// True while the second air jump is unused; landing restores it.
    /// </summary>
    private bool doubleJump = true;
    /// <summary>
    /// Turned off for 0.02 seconds after a ground jump, so the overlap check does not re-ground the
    /// player on the takeoff frame.
    /// </summary>
    bool enableGroundChecking= true;

    /// <summary>
    /// True while airborne; the first grounded frame that sees it plays the landing sound and dust,
    /// then clears it.
    /// </summary>
    bool jumped = true;
    #endregion
    // Use this for initialization

    void Start()
    {
        startingPoint = transform.position;
        // Needs objects tagged GUICAM and MainCamera in the scene, and the main camera must also
        // carry an Animator.
        guiCamera = GameObject.FindGameObjectWithTag("GUICAM").GetComponent<Camera>();
        
        mainCamera = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<Camera>();
        animadorCamara = mainCamera.GetComponent<Animator>();

        // GetInt returns 0 when the key is absent, so music starts muted until MusicStatus is set
        // to a nonzero value.
        if (PlayerPrefs.GetInt("MusicStatus") == 0)
        {

            audioFiles.musicSource.mute = true;
            audioFiles.musicSource.Stop();
        }
        else
        {
            audioFiles.musicSource.mute = false;
            audioFiles.musicSource.Play();
        }

    }
    
    void FixedUpdate()
    {
        if (isAlive)
        {


            anim.SetInteger("vida", vidaPlayer);
            // Growth is proportional to speed, so it compounds. Speed rises toward limiteSpeed
            // while points are at most 2000, and toward limiteHardMode once they reach 2502;
            // scores in between leave it unchanged.
            if (runningSpeed < limiteSpeed && GameManager.instance.puntos <= 2000)
            {
                runningSpeed += runningSpeed * multiplicadorVelocidad * Time.deltaTime;
            }
            else if (runningSpeed < limiteHardMode && GameManager.instance.puntos >= 2502)
            {
                runningSpeed += runningSpeed * multiplicadorVelocidad * Time.deltaTime;
            }
       

        }

        


    }



    void Update()
    {
        
        if (contador > 10)
        {
            contador = 10f;
        }

        if (isAlive)
        {
            // Falling below y = -3 counts as death even without touching a trigger.
            if (transform.position.y < -3f)
            {
                KillRunner();
            }
        }

        if (isAlive && !GameManager.instance.AskIfPaused())
        {

            if (sirArthurMode)
            {
                // Example: armor picked up at 37.8 s sets sirArthurTime to 57, so at Time.time
                // 50.2 this logs 7.
                int tiempoClamped = (int)sirArthurTime - (int)Time.time;
                Debug.Log(tiempoClamped);

            }

            if (!sirArthurMode && anim.GetBool("arthur"))
            {
                anim.SetBool("arthur", false);
            }


            // Sliding shows the slide set only on the ground; an airborne slide keeps whichever
            // set was last active.
            if (_estado == Estados.Sliding && grounded)
            {
                runningSet.SetActive(false);
                slidingSet.SetActive(true);
            }
            else if (_estado == Estados.Running)
            {
                runningSet.SetActive(true);
                slidingSet.SetActive(false);
            }


            if (enableGroundChecking)
            {

                grounded = Physics2D.OverlapCircle(floorChecker.position, groundCheckRadio, layerSuelo);

                cantChangeStance = Physics2D.OverlapCircle(topChecker.position, 0.04f, layerSuelo);

                // This runs before Control, so a slide lasts only while V or the dash input
                // re-enters Sliding each frame, or while a ceiling is overhead.
                if (!cantChangeStance)
                {
                    _estado = Estados.Running;
                    anim.SetBool("sliding",false);
                }
            }


            // A held touch button repeats the dash every frame and forces the slide set, even in
            // the air.
            if (pressingDash)
            {
                DashMobile();
                runningSet.SetActive(false);
                slidingSet.SetActive(true);
            }

            if (grounded)
            {

                // On landing, any value other than 0 or 3 is reset to 3. Salto counts it down once
                // per extra jump, so three extra jumps in one airtime go 3, 2, 1, 0 and unlock the
                // achievement. A missing key reads 0 and drops to -1 on the first extra jump; the
                // next landing sets it to 3.
                if (PlayerPrefs.GetInt("LetItGo") != 0 && PlayerPrefs.GetInt("LetItGo") != 3)
                {
                    PlayerPrefs.SetInt("LetItGo", 3);
                }
                if (anim.GetBool("jumping"))
                {
                    anim.SetBool("jumping", false);
                }

                if (anim.GetBool("getDown"))
                {
                    anim.SetBool("getDown", false);
                }


                float positionMainContX = transform.position.x;
                float puntoMedio = puntoMedioCamara.position.x;

                if (positionMainContX < puntoMedio)
                {
                    transform.position = new Vector2(transform.position.x + (0.15f * Time.deltaTime), transform.position.y);
                }
                
                
                if (jumped)
                {
                    audio.PlayOneShot(audioFiles.sonidoGrounding, audioFiles.volumenSFXImportantes);
                    Instantiate(prefabHumoSuelo, transform.position, prefabHumoSuelo.transform.rotation);
                }


                // _estado cannot be both Sliding and PushDown, so this holds whenever nothing is
                // overhead.
                if (_estado != Estados.Sliding && !cantChangeStance || _estado != Estados.PushDown && !cantChangeStance)
                {
                    _estado = Estados.Running;
                }
                doubleJump = true;
                jumped = false;
            }

           
            if (!grounded)
            {
                jumped = true;
            }
           

            // Moves after the ground checks; Control then applies this frame's keys on top of the
            // updated state.
            transform.Translate(Vector2.right * runningSpeed * Time.deltaTime);
            Control();
        }

        // Unlocks once runningSpeed reaches 13.
        if(runningSpeed >= 13)
        {
            HoF_achievementManager.instance.UnlockAchievement("Lightning");
        }



    }

    #region externalCalls
    public float ReturnCurrentSpeed()
    {
        return runningSpeed;
    }

    public bool AskIfGrounded()
    {
        return grounded;
    }



    void Control()
    {
        if (!GameManager.instance.AskIfPaused())
        {


            if (Input.GetKeyDown(KeyCode.C) && _estado != Estados.PushDown)
            {

                Salto();
            }
            // Held V slams down when airborne and slides when grounded, repeating every frame
            // while it is held.
            if (Input.GetKey(KeyCode.V))
            {
                if (!grounded)
                {
                    CrushToGround();
                }
                else
                {
                    Slide();
                }

            }


            if (Input.GetKeyUp(KeyCode.V) && !cantChangeStance)
            {
                _estado = Estados.Running;
                anim.SetBool("sliding", false);
            }




        }
        
    }









    public void SirArthurFlashSkin()
    {
        if (anim.GetBool("arthur"))
        {
            anim.SetBool("arthur", false);
        }
        else
        {
            anim.SetBool("arthur", true);
        }

        audio.PlayOneShot(audioFiles.powerUpEnding, audioFiles.volumenSFX);

    }

    public void FinishSirArthurState()
    {
        anim.SetBool("arthur", false);
        anim.SetTrigger("ArthurTriggerOff");
        sirArthurMode = false;
    }

    public void HelperArmor()
    {
        Debug.Log("Entra estado armadura " + Time.time);

    }

    /// <summary>
    /// Three tiers: a ground jump (blocked while the dash is held), one double jump, then further
    /// air jumps that each spend an extraJumps charge. No air jump is allowed while in the Sliding
    /// stance.
    /// </summary>
    public void Salto()
    {
        if (AskIfIsAlive() && !GameManager.instance.AskIfPaused())
        {
            if (grounded && !pressingDash)
            {
                contador = 0;
                // Ground checking pauses and grounded is forced false, so this frame's overlap
                // test cannot cancel the jump.
                StartCoroutine(PausarGroundChecking());
                _estado = Estados.Jumping;
                grounded = false;
                audio.PlayOneShot(audioFiles.sonidoSalto, audioFiles.volumenSFX);
                rigidbody2D.velocity = new Vector2(0f, jumpStr);
                jumped = true;
                anim.SetBool("jumping", true);
            }
            else if (!grounded && doubleJump && _estado != Estados.Sliding)
            {

                audio.PlayOneShot(audioFiles.sonidoSaltoDoble, audioFiles.volumenSFX);
                rigidbody2D.velocity = new Vector2(0f, jumpStr);
                anim.SetBool("jumping", true);
                doubleJump = false;

            }

            else if (!grounded && !doubleJump && _estado != Estados.Sliding)
            {
                if (extraJumps > 0)
                {
                    Instantiate(prefabGases, new Vector3(transform.position.x - 0.12f, transform.position.y - 0.2f, transform.position.z), prefabGases.transform.rotation);
                    rigidbody2D.velocity = new Vector2(0f, jumpStr);
                    anim.SetBool("jumping", true);

                    // The condition also passes when the key is 0, as long as extraJumps is at
                    // most 3; the landing reset in Update completes the cycle.
                    if(PlayerPrefs.GetInt("LetItGo") != 0 || extraJumps <= 3)
                    {
                        int tempLetItGo = PlayerPrefs.GetInt("LetItGo");
                        PlayerPrefs.SetInt("LetItGo", tempLetItGo - 1);
                        if (PlayerPrefs.GetInt("LetItGo") == 0)
                        {
                            HoF_achievementManager.instance.UnlockAchievement("Let it go");
                        }
                    }


                    extraJumps -= 1;

                }
            }
        }
    }

    /// <summary>
    /// Energy drink pickup: adds one charge and spawns the energy interface effect at the GUI
    /// camera's x and y with z 1. At 3 or more charges nothing changes.
    /// </summary>
    void MoreJumps()
    {
        if (extraJumps == 3)
        {
            Debug.Log("Nothing happens");
        }

        else if (extraJumps < 3)
        {

            audio.PlayOneShot(audioFiles.energySound, audioFiles.volumenSFXImportantes);
            Instantiate(prefabEnergyInterface, new Vector3(guiCamera.transform.position.x, guiCamera.transform.position.y, 1), prefabEnergyInterface.transform.rotation);
        
            extraJumps++;
        }





    }

    void RemoveHealth()
    {

        // Vibrates on every hit, including hits the armor absorbs.
        Handheld.Vibrate();

        // Armor mode takes no damage. Going from 2 to 1 spawns prefabRopaDestruyendo, and the next
        // hit reaches 0 and kills.
        if (!sirArthurMode)
        {


            if (vidaPlayer == 2)
            {
                Instantiate(prefabRopaDestruyendo, transform.position, transform.rotation);
            }
            vidaPlayer--;

            if (vidaPlayer == 0)
            {

                KillRunner();




            }

        }






    }

    void GiveHealth()
    {
        // Only restores health from 1 to 2; at full health it just logs.
        if(vidaPlayer == 2)
        {
            Debug.Log("Nothing happens");
        }




        if (vidaPlayer == 1)
        {
            vidaPlayer = 2;
            audio.PlayOneShot(audioFiles.sonidoVida, audioFiles.volumenSFXImportantes);
        }


    }

    void OnTriggerEnter2D(Collider2D collider)
    {
        if (collider.CompareTag("KillingBottom"))
        {

            KillRunner();

        }
        if (collider.CompareTag("HugeObstacle"))
        {
            RemoveHealth();
            
            // Disabling the collider keeps the same obstacle from dealing damage again on
            // re-entry.
            collider.enabled = false;
        }

        if (collider.CompareTag("1UP"))
        {
            
            GiveHealth();
            Destroy(collider.gameObject);

        }

        if (collider.CompareTag("EnergyDrink"))
        {

            MoreJumps();


            Destroy(collider.gameObject);

        }

        if (collider.CompareTag("SirArthurHelm")) 
        {
            // A helmet taken while already armored is consumed without extending the 20 seconds.
            if (!sirArthurMode)
            {
                HoF_achievementManager.instance.UnlockAchievement("Arthur will be proud");


                sirArthurTime = (int)Time.time + 20;
                audio.PlayOneShot(audioFiles.heavyArmorSound, audioFiles.volumenSFX);
                anim.SetBool("arthur", true);
                anim.SetTrigger("ArthurTriggerOn");
                sirArthurMode = true;
                
            }
            Destroy(collider.gameObject);

        }


        if (collider.CompareTag("Obstacle"))

        {
            // The obstacle plays its touched state and is disabled, so it hits only once; a random
            // collision clip and the camera shake come before the damage.
            collider.GetComponent<Animator>().SetBool("touched", true);
            collider.enabled = false;

            int randomPoint = Random.Range(0, audioFiles.sonidosColision.Length);
            audio.PlayOneShot(audioFiles.sonidosColision[randomPoint], audioFiles.volumenSFX);
            animadorCamara.SetTrigger("Stronk");

            RemoveHealth();

        }

        if (collider.CompareTag("Explosive"))
        {
            // Armor survives explosives. The explosion message and sounds happen either way, and
            // DontRequireReceiver avoids an error if the object has no Explode method.
            if (!sirArthurMode)
            {
                KillRunner();
            }
            collider.SendMessage("Explode", SendMessageOptions.DontRequireReceiver);
            audio.PlayOneShot(audioFiles.explosionBomba, audioFiles.volumenSFXImportantes);
            int randomPoint = Random.Range(0, audioFiles.sonidosColision.Length);
            audio.PlayOneShot(audioFiles.sonidosColision[randomPoint], audioFiles.volumenSFXImportantes);
            
            
        }

        if (collider.CompareTag("NPC"))
        {

            // Counts a rescued worker, tells the NPC to stop, and spawns the thank-you object half
            // a unit above it.
            GameManager.instance.AddWorker();
            collider.SendMessage("StopRunning", SendMessageOptions.DontRequireReceiver);
            
            Instantiate(thankYouObject, new Vector3(collider.transform.position.x, collider.transform.position.y + 0.5f, collider.transform.position.z), thankYouObject.transform.rotation);

            audio.PlayOneShot(audioFiles.thankYouClip, audioFiles.volumenSFX);



        }






    

    }

    public bool AskIfIsAlive()
    {
        return isAlive;
    }

    void CrushToGround()
    {
        if (!GameManager.instance.AskIfPaused())
        {
            _estado = Estados.PushDown;
            anim.SetBool("getDown", true);
            // Fixed downward speed of 7.5 for the slam; horizontal rigidbody velocity is set to 0.
            rigidbody2D.velocity = new Vector2(0f, -7.5f); // CONSTANTE



        }

    }

    public void ReleaseDashButton()
    {
        pressingDash = false;
        if (!cantChangeStance)
        {
            _estado = Estados.Running;
            anim.SetBool("sliding", false);
        }
    }

    public void DashMobile()
    {
        if (!GameManager.instance.AskIfPaused())
        {

            pressingDash = true;
            if (!grounded)
            {
                CrushToGround();
            }
            else
            {
                Slide();
            }
        }
    }

    void Slide()
    {

        _estado = Estados.Sliding;
        anim.SetBool("sliding", true);

    }

    void DisminuirSpeed()
    {
        runningSpeed -= .25f;
    }

    /// <summary>
    /// Clearing isAlive stops movement, acceleration, the camera and block spawning. A runner that
    /// is already dead is not killed again.
    /// </summary>
    void KillRunner()
    {
        if (!isAlive)
        {
            return;
        }

        if (sirArthurMode)
        {
            HoF_achievementManager.instance.UnlockAchievement("It's super effective");
        }

        Handheld.Vibrate();


        animadorCamara.SetTrigger("Stronk");  
        audio.PlayOneShot(audioFiles.sonidoMuerte, audioFiles.volumenSFXImportantes);
        isAlive = false;
        // Pops the body upward at 5 units per second and raises its sorting order to 100, so it
        // draws over lower-ordered sprites.
        rigidbody2D.velocity = new Vector2(0f, 5f);
        GetComponent<SpriteRenderer>().sortingOrder = 100;
        slidingSet.SetActive(false);
        runningSet.SetActive(false);
        anim.SetBool("dead", true);

        AndroidGoogleAnalytics.instance.SendEvent("Datos curiosos", "Muertes", "Numero de muertes.", 1);
        StartCoroutine(FadeInGameOver());



    }




    #endregion

    IEnumerator PausarGroundChecking()
    {
        enableGroundChecking = false;
        yield return new WaitForSeconds(0.02f);
        enableGroundChecking = true;


    }

    void OnDrawGizmos()
    {
        Gizmos.color = Color.yellow;
        Gizmos.DrawSphere(floorChecker.position, groundCheckRadio);

    }

    IEnumerator FadeInGameOver()
    {
        yield return new WaitForSeconds(1.2f);
        GameManager.instance.CallPause();
    }



  


}
