/*
 * Acts as a level-one checkpoint that moves the tutorial forward when the player reaches it. The
 * first entry into the trigger turns on the orbit camera and run controls, then moves the
 * checkpoint to Nextpos. The second entry retires it and reveals the punch button. The collision
 * path unlocks running instead. Every player reach plays a sound, adds to GamePlay.Score and
 * rewrites the tutorial text, while Update separately turns on the joystick once the camera starts
 * rotating.
 */
using UnityEngine;

public class OnTriggerSCript : MonoBehaviour {

    public GameObject RunButton;
    public GameObject ThisObj;
    /// <summary>
    /// This is static and shared by every instance; ForLevelOne sets it to true when the tutorial
    /// lets enemies act.
    /// </summary>
    public static bool ActiveEenmy;
    public int counter;
    public GameObject TrackPAdGameObj;
    /// <summary>
    /// Set to true by the collision path below; because it is static, all instances see the same
    /// value.
    /// </summary>
    public static bool CameraEnable;
    public GameObject Jostick;
    public GameObject GameController;
    public GameObject[] TobeFAlsed;
    public int LengthOffalse;
    private ThirdPersonOrbitCam camerasc;
    public GameObject MaionCamera;
    public Transform Nextpos;
    public GameObject PunchObj;
    public GameObject CameraForLevelOne;
    public bool check1;
    public bool check2;
    public GameObject ColliderObj;
    public ForLevelOne forlevleOnesss;
    GamePlay gameplayScript;
    // Use this for initialization
    void Start()
    {
        gameplayScript = FindObjectOfType<GamePlay>();
        forlevleOnesss = FindObjectOfType<ForLevelOne>();
        LengthOffalse = TobeFAlsed.Length;
    }
    // Update is called once per frame
    void Update()
    {
        // Each one-shot flag, check2 and check1, lets its block run only once, so later hides of
        // the joystick are not undone here.
        if (ThirdPersonOrbitCam.CameraRotate && !check2)
        {
            
            Jostick.SetActive(true);
            check2 = true;
        }
        // The joystick hint is shown the first time the joystick is seen active, with its pointer
        // only while levleonecheck is active.
        if (Jostick.activeSelf && !check1)
        {
            GameController.GetComponent<GamePlay>().MainTextTut.text = "Use joystick to move";
            if (forlevleOnesss.levleonecheck.activeInHierarchy)
            {
                forlevleOnesss.joustickAni.SetActive(true);

            }
            else
            {
                forlevleOnesss.joustickAni.SetActive(false);
            }
            check1 = true;
        }
    }
  
    void OnTriggerEnter(Collider col)
    {
        if(col.gameObject.tag == "Player")
        {
            gameplayScript.TriggerSound();
            RunButton.SetActive(true);
            // counter counts player entries: 1 runs the else branch below, for the first
            // checkpoint, and 2 or more runs the punch step.
            counter++;
            GamePlay.Score += 10;

            // The second entry scores 10 more, for 20 in total with the line above, and hides the
            // run button that was just shown above.
            if(counter > 1)
            {
                // HideItem removes the checkpoint's minimap marker; together with the collider
                // being off and the particles stopped, the checkpoint stays inactive.
                GetComponent<bl_MiniMapItem>().HideItem();
                PunchObj.SetActive(true);
                GetComponent<BoxCollider>().enabled = false;
                GamePlay.Score += 10;
                RunButton.SetActive(false);
                GameController.GetComponent<GamePlay>().MainTextTut.text = "Use this button to punch";
                if (forlevleOnesss.levleonecheck.activeInHierarchy)
                {
                    forlevleOnesss.punchAni.SetActive(true);
                    forlevleOnesss.runAni.SetActive(false);
                    forlevleOnesss.kickani.SetActive(false);
                }
                else
                {
                    forlevleOnesss.punchAni.SetActive(false);
                    forlevleOnesss.runAni.SetActive(false);
                    forlevleOnesss.kickani.SetActive(false);
                }
                Jostick.SetActive(false);
                GetComponent<ParticleSystem>().Stop();
            }
            else 
            {
                Jostick.SetActive(false);
                GetComponent<BoxCollider>().enabled = false;
                GetComponent<ParticleSystem>().Stop();
                // Turns on the gameplay camera and sets both its aiming speeds to 400.
                MaionCamera.SetActive(true);
                ThirdPersonOrbitCam.camerabool = true;
                MaionCamera.GetComponent<ThirdPersonOrbitCam>().verticalAimingSpeed = 400f;
                MaionCamera.GetComponent<ThirdPersonOrbitCam>().horizontalAimingSpeed = 400f;
                TrackPAdGameObj.SetActive(true);
                GameController.GetComponent<GamePlay>().MainTextTut.text = "Use this Button to Run";
                if (forlevleOnesss.levleonecheck.activeInHierarchy)
                {
                    forlevleOnesss.runAni.SetActive(true);
                    forlevleOnesss.joustickAni.SetActive(false);
                }
                else
                {
                    forlevleOnesss.runAni.SetActive(false);
                    forlevleOnesss.joustickAni.SetActive(false);
                }
                // Moves the checkpoint to Nextpos and turns its collider and particles back on so
                // the player can reach it a second time.
                gameObject.transform.position = Nextpos.position;
                GetComponent<BoxCollider>().enabled = true;
                GetComponent<ParticleSystem>().Play();
            }
         
        }
    }

    void OnCollisionEnter(Collision col)
    {
        // ThisObj is activated on any collision, before the tag check, so contact with a
        // non-player object turns it on too.
        ThisObj.SetActive(true);
        if (col.gameObject.tag == "Player")
        {
            gameplayScript.TriggerSound();
            RunButton.SetActive(true);
            GetComponent<bl_MiniMapItem>().HideItem();
            GamePlay.Score += 10;
            // Unlike the trigger path, this path disables the checkpoint after one contact and
            // does not move it.
            GetComponent<BoxCollider>().enabled = false;
            GetComponent<ParticleSystem>().Stop();
            CameraEnable = true;
            GameController.GetComponent<GamePlay>().MainTextTut.text = "You can run fast using this button";
            if (forlevleOnesss.levleonecheck.activeInHierarchy)
            {
                forlevleOnesss.runAni.SetActive(true);
                forlevleOnesss.joustickAni.SetActive(false);
            }
            else
            {
                forlevleOnesss.runAni.SetActive(false);
                forlevleOnesss.joustickAni.SetActive(false);
            }
        }


    }
}
