/*
 * Runs one gameplay scene. Awake reads the saved LevelNumber and picks that level's spawn point,
 * level object, cash target and mission text, and it sets which action buttons show. Nothing can
 * end the level until Desok closes the description panel: it raises timebool, which lets Update
 * load the level's countdown once, and levelcompletbool, which turns on the fail and completion
 * checks. Each frame Update counts the timer down, keeps the buttons in step with the player, and
 * shows the panel named by the Pnl string, which the button handlers and the delayed GameOver and
 * LevelComplete coroutines write. Time.timeScale, the static Score and several PlayerPrefs keys
 * are the state shared with other scenes.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class GamePlay : MonoBehaviour
{

    public int level;

    [SerializeField]
    public GameObject GamePnl;

    [SerializeField]
    public GameObject LoadingPnl;

    [SerializeField]
    public GameObject CompletePnl;

    [SerializeField]
    public GameObject FailPnl;

    [SerializeField]
    public GameObject NextButton;

    [SerializeField]
    public GameObject PausePnl;

    [SerializeField]
    public GameObject RatePnl;

    [SerializeField]
    public GameObject DesPnl;

    [SerializeField]
    public GameObject Des1;

    [SerializeField]
    public GameObject Des2;

    [SerializeField]
    public GameObject Player;

    [SerializeField]
    public GameObject[] PlayerPoints;

    /// <summary>
    /// Seconds left in the level. Update subtracts the frame time every frame, and the fail check
    /// fires once it drops below 1. The value set in Awake is replaced by the per-level value that
    /// Update loads after Desok.
    /// </summary>
    public float Timer;

    [SerializeField]
    public Text TimerText;

    [SerializeField]
    public Text TutorialText;

    [SerializeField]
    public Text DiscriptionText;

    public HealthSystem Health;

    [SerializeField]
    public Slider sliderH;

    /// <summary>
    /// Static, so it outlives a scene load, which is why Awake zeroes it. The level completes only
    /// when this equals TotalCash exactly, and on either ending it is added once to the saved
    /// TotalCash.
    /// </summary>
    public static int Score; // Score as Cash...

    [SerializeField]
    public Text ScoreText;

	[SerializeField]
	public Text MainTextTutForLevelThree;

    public Text MainTextTut;

    Text TimeText;

    [SerializeField]
    public GameObject TutorialButton;

    [SerializeField]
    public Text LevelCashText;

    [SerializeField]
    public Text Levelfailcashtext;

    [SerializeField]
    public GameObject TutorialPnl;

    public GameObject instructionforlevel1;

    [SerializeField]
    public GameObject ArrowRun;

    [SerializeField]
    public GameObject ArrowMap;

    [SerializeField]
    public GameObject ArrowKick, ArrowPunch, ArrowWalk, ArrowFly;

    public GameObject TrackPAdGameObj;

    public GameObject MainTutorialObj;

    public int TotalEnemy;

    public GameObject ForLevelOneEnemy;

    /// <summary>
    /// IsItLevelOne pins the player's HP in Update and keeps Punch and Kick out of the grounded
    /// toggling; onetime is set once Score reaches 60 on level one.
    /// </summary>
    public bool IsItLevelOne, onetime;

    public bool IsItLevelThree;

    public int Level;

    /// <summary>
    /// Name of the panel that Update's switch shows each frame. It starts null, which matches no
    /// case, so no panel is forced until a handler or coroutine writes one of the five names.
    /// </summary>
    private string Pnl;

    private bool DeathPlayer;

    /// <summary>
    /// TotalCash is the level's exact score target, set by the level blocks in Awake; it stays 0 if
    /// no level block matches.
    /// </summary>
    int TotalCash, LevelCash, failCash, totalcash;

    [SerializeField]
    public GameObject L1, L2, L3, L4, L5, L6, L7, L8, L9, L10, L11, L12, L13, L14, L15,L16,L17,L18,L19,L20;

    [SerializeField]
    public Text TotalCashText, TotalfailText;

    /// <summary>
    /// Static, so it keeps its value after Next loads the Menu scene; Awake clears it when a level
    /// starts.
    /// </summary>
    public static bool NextButtonClicked;

    public AudioSource Gamesource;

	public AudioSource ButtonSoundSource;

    public AudioClip Levelcomp, LevelFail;

    /// <summary>
    /// The Complete and Fail cases run every frame, so these guards make them bank Score into the
    /// saved total and play the end sound only on their first frame.
    /// </summary>
    private bool boolCmp, boolFail;

    [SerializeField]
    public AudioClip  SoundClick;

    [SerializeField]
    public GameObject Joysticks, pausebtn, healthui, tutorialPanel;

    [SerializeField]
    public GameObject Run, Map, Kick, Punch, Fly,flyDes;

    private MoveBehaviour moveBehaviourScript;

    /// <summary>
    /// Points at the most recently awakened instance.
    /// </summary>
    public static GamePlay manager;

    public bool BannerAds;

	public AudioClip ButtonSound, triggerEnterSound;

	public string DEs;

	void Awake()
	{

        #region Ads

        // Hides any existing banner first, then sets up the bottom banner for this scene.
        AdsManager.Instance.HideBanner();

        AdsManager.Instance.InitialzeAdmobSmartBannerAtBottom();


        #endregion


        PlayerPrefs.SetInt("Tutorial", 1);


        // Music ignores AudioListener.volume, which Update sets from SoundVolume every frame, so
        // the two volume settings stay separate. A missing key reads as 0, which mutes that
        // source.
        Gamesource.ignoreListenerVolume = true;

        Gamesource.volume = PlayerPrefs.GetFloat("MusicVolume");

        ButtonSoundSource.volume = PlayerPrefs.GetFloat("SoundVolume");

		manager = this;

		// Time scale is global and survives scene loads, so this clears a pause or end-panel stop
		// carried over from the scene that loaded this one.
		Time.timeScale = 1;

		// The description panel shows first; Desok hides it and starts the timer and the end
		// checks.
		DesPnl.gameObject.SetActive (true);
		NextButtonClicked = false;

		DeathPlayer = true;

		// Update keeps the slider in sync with HP, and the fail check reads the slider rather than
		// HealthSystem.
		sliderH.value = Health.CurrentHp;

		boolCmp = true;

		boolFail = true;

		moveBehaviourScript = FindObjectOfType<MoveBehaviour> ();

		// Score is static, so without this a restart would carry over the previous run's cash.
		Score = 0;

		// Cleared once a mission here: a point's Start would clear it again when the green point is
		// revealed.
		Particles.LevelThreeCheck = false;

		Timer = 0;

		// Level one starts with only the map and the tutorial objects. The second level-one block
		// below also runs, and as ShowText writes DiscriptionText, its typed text replaces the
		// description set here.
		if (PlayerPrefs.GetInt ("LevelNumber") == 1) {
			Run.SetActive(false);
			instructionforlevel1.SetActive(true);
			MainTutorialObj.SetActive(true);
			IsItLevelOne = true;

			Timer = 640f; 

			TotalCash = 100;
			DEs = "Hello Super Hero Captain , You have to complete three tasks ";
			DiscriptionText.text = DEs;
			Fly.SetActive (false);
			Kick.SetActive (false);
			Punch.SetActive (false);
            
			Player.transform.position = PlayerPoints [0].transform.position;
			Player.transform.rotation = PlayerPoints [0].transform.rotation;
			L1.gameObject.SetActive (true);
      
		} 
		// Level three hides the pause and health UI and shows Fly. Every other level past one
		// disables IndicatorScript on this object, so that script stays enabled only on levels one
		// and three.
		if (PlayerPrefs.GetInt("LevelNumber") != 1) 
		{
			IsItLevelOne = false;

			if (PlayerPrefs.GetInt ("LevelNumber") == 3) 
			{
				IsItLevelThree = true;

				pausebtn.SetActive (false);
				healthui.SetActive (false);

				Fly.SetActive (true);

                tutorialPanel.SetActive (false);
				TrackPAdGameObj.SetActive (true);
				instructionforlevel1.SetActive (false);
				Joysticks.SetActive (true);
				IsItLevelOne = false;

				Run.SetActive (true);

            } else {
				IsItLevelThree = false;
			GetComponent<IndicatorScript> ().enabled = false;
				pausebtn.SetActive (true);
				healthui.SetActive (true);
				tutorialPanel.SetActive (false);
				TrackPAdGameObj.SetActive (true);
				instructionforlevel1.SetActive (false);
				Joysticks.SetActive (true);
				IsItLevelOne = false;

				Run.SetActive (true);

            }
		}


		if (PlayerPrefs.GetInt ("Tutorial") == 0) {
			Invoke ("Tutorial", 0f);			

			if (PlayerPrefs.GetInt ("LevelNumber") == 1) {
				Run.SetActive (false);
				Fly.SetActive (false);

                Map.SetActive(true);
				Kick.SetActive (false);
				Punch.SetActive (false);
				TutorialButton.SetActive (false);
				TutorialPnl.SetActive (false);
				ArrowRun.SetActive (false);
				ArrowWalk.SetActive (false);
				ArrowFly.SetActive (false);
				ArrowPunch.SetActive (false);
				ArrowKick.SetActive (false);
				ArrowMap.SetActive (false);
            }
        }

		 // Each level has its own block. It sets TotalCash as the exact score that completes the
		 // level, starts typing the mission text, moves the player to PlayerPoints[LevelNumber -
		 // 1] and enables the matching L object. For example, level 2 spawns at PlayerPoints[1],
		 // turns on L2 and completes at a Score of 90. A level number outside 1 to 20 matches no
		 // block and leaves TotalCash at 0, so once Desok runs, Update's end check treats the
		 // starting Score of 0 as complete.
		 if (PlayerPrefs.GetInt ("LevelNumber") == 1) {

			TotalCash = 100;
            fullConvoText = string.Empty;
            fullConvoText = "Hello Spider Hero, fight with 2 enemies to clear this level ";
            StartCoroutine (ShowText ());
			Fly.SetActive (false);
			Player.transform.position = PlayerPoints [0].transform.position;
			Player.transform.rotation = PlayerPoints [0].transform.rotation;
			L1.gameObject.SetActive (true);
			pausebtn.SetActive (false);
			healthui.SetActive (false);

		}


		if (PlayerPrefs.GetInt ("LevelNumber") == 2) 
		{
			Fly.SetActive (false);

			TotalCash = 90;
            fullConvoText = string.Empty;
            fullConvoText = "Hero,fight with 3 dangerous enemies to clear this level ";
            StartCoroutine (ShowText ());

            Player.transform.position = PlayerPoints [1].transform.position;
			Player.transform.rotation = PlayerPoints [1].transform.rotation;
			L2.gameObject.SetActive (true);
		}

		if (PlayerPrefs.GetInt ("LevelNumber") == 3) {

			// Level three shows Fly, its arrow and the fly description, but hides Punch and Kick;
			// Update leaves them hidden because IsItLevelThree skips the grounded toggle.
			TotalCash = 240;
			ArrowFly.gameObject.SetActive (true);
			Fly.gameObject.SetActive (true);
			Punch.SetActive (false);
			Kick.SetActive (false);
			fullConvoText = string.Empty;
			fullConvoText = "Super Spider Hero,show your flying skills by moving through the points over city to complete level ";
			StartCoroutine (ShowText ());
			Player.transform.position = PlayerPoints [2].transform.position;
			Player.transform.rotation = PlayerPoints [2].transform.rotation;
			L3.gameObject.SetActive (true);
            flyDes.gameObject.SetActive(true);
        }

		if (PlayerPrefs.GetInt ("LevelNumber") == 4) {

			TotalCash = 120;
			Fly.gameObject.SetActive (true);
			fullConvoText = string.Empty;
			fullConvoText = "Gangster Boss is continuously making trouble in the city. Hero, teach them a lesson by fighting to complete this level ";

			StartCoroutine (ShowText ());
			Player.transform.position = PlayerPoints [3].transform.position;
			Player.transform.rotation = PlayerPoints [3].transform.rotation;
			L4.gameObject.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("LevelNumber") == 5) {

			TotalCash = 180;
		
			fullConvoText = string.Empty;
			fullConvoText = "Hero, its your duty to fly around the city and fight with criminals to provide safety ";
			StartCoroutine (ShowText ());
			Fly.gameObject.SetActive (true);
			Player.transform.position = PlayerPoints [4].transform.position;
			Player.transform.rotation = PlayerPoints [4].transform.rotation;
			L5.gameObject.SetActive (true);
		}

		if (PlayerPrefs.GetInt ("LevelNumber") == 6) {

			TotalCash = 150;
			Fly.gameObject.SetActive (true);
			fullConvoText = string.Empty;
			fullConvoText = "Hero,kill all enemies ";
			StartCoroutine (ShowText ());
			Player.transform.position = PlayerPoints [5].transform.position;
			Player.transform.rotation = PlayerPoints [5].transform.rotation;
			L6.gameObject.SetActive (true);
		}

		if (PlayerPrefs.GetInt ("LevelNumber") == 7) {

			TotalCash = 60;

			Fly.gameObject.SetActive (true);

			fullConvoText = string.Empty;
			fullConvoText = "Hero, we have an emergency somewhere in the city, please rescue the citizen to hospital immediately ";
			StartCoroutine (ShowText ());
			Player.transform.position = PlayerPoints [6].transform.position;
			Player.transform.rotation = PlayerPoints [6].transform.rotation;
			L7.gameObject.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("LevelNumber") == 8) {

			TotalCash = 150;

			Fly.gameObject.SetActive (true);
			fullConvoText = string.Empty;
			fullConvoText = "To protect this city from gangsters City police is calling for your support.";
			StartCoroutine (ShowText ());
			Player.transform.position = PlayerPoints [7].transform.position;
			Player.transform.rotation = PlayerPoints [7].transform.rotation;
			L8.gameObject.SetActive (true);

		}

		if (PlayerPrefs.GetInt ("LevelNumber") == 9) {

			TotalCash = 240;

			Fly.gameObject.SetActive (true);
			fullConvoText = string.Empty;
			fullConvoText = "Flying is the SUPER POWER of Super Spider Hero, Fly through the points over city to complete this awesome level ";
			StartCoroutine (ShowText ());
			Player.transform.position = PlayerPoints [8].transform.position;
			Player.transform.rotation = PlayerPoints [8].transform.rotation;
			L9.gameObject.SetActive (true);
		}

		if (PlayerPrefs.GetInt ("LevelNumber") == 10) {

			TotalCash = 210;

			Fly.gameObject.SetActive (true);
			fullConvoText = string.Empty;
			fullConvoText = "The police need your support Hero to Fight against the gangsters ";
			StartCoroutine (ShowText ());
			Player.transform.position = PlayerPoints [9].transform.position;
			Player.transform.rotation = PlayerPoints [9].transform.rotation;
			L10.gameObject.SetActive (true);


		}

		if (PlayerPrefs.GetInt ("LevelNumber") == 11) {

			TotalCash = 360;

			Fly.gameObject.SetActive (true);
			fullConvoText = string.Empty;
			fullConvoText = "Show your flying skills Spider Hero,  by moving through the Rings ";
			StartCoroutine (ShowText ());
			Player.transform.position = PlayerPoints [10].transform.position;
			Player.transform.rotation = PlayerPoints [10].transform.rotation;
			L11.gameObject.SetActive (true);


		}

		if (PlayerPrefs.GetInt ("LevelNumber") == 12) {

			TotalCash = 240;

			Fly.gameObject.SetActive (true);
			fullConvoText = string.Empty;
			fullConvoText = "To clear this Level you have to kill some Criminals ";
			StartCoroutine (ShowText ());
			Player.transform.position = PlayerPoints [11].transform.position;
			Player.transform.rotation = PlayerPoints [11].transform.rotation;
			L12.gameObject.SetActive (true);


		}

		if (PlayerPrefs.GetInt ("LevelNumber") == 13) {

			TotalCash = 540;

			Fly.gameObject.SetActive (true);
			fullConvoText = string.Empty;
			fullConvoText = "Flying is best ability of Super Spider Hero, Show your flying skills by moving through the Rings ";
			StartCoroutine (ShowText ());
			Player.transform.position = PlayerPoints [12].transform.position;
			Player.transform.rotation = PlayerPoints [12].transform.rotation;
			L13.gameObject.SetActive (true);


		}

		if (PlayerPrefs.GetInt ("LevelNumber") == 14) {

			TotalCash = 300;

			Fly.gameObject.SetActive (true);
			fullConvoText = string.Empty;
			fullConvoText = "Hello Spider Hero, your task is to fight with enemies to clear this level ";
			StartCoroutine (ShowText ());
			Player.transform.position = PlayerPoints [13].transform.position;
			Player.transform.rotation = PlayerPoints [13].transform.rotation;
			L14.gameObject.SetActive (true);


		}

		if (PlayerPrefs.GetInt ("LevelNumber") == 15) {

			TotalCash = 300;

			Fly.gameObject.SetActive (true);
			fullConvoText = string.Empty;
			fullConvoText = "It's Your FINAL MISSION Hero, Kill all the Criminals in given time ";
			StartCoroutine (ShowText ());
			Player.transform.position = PlayerPoints [14].transform.position;
			Player.transform.rotation = PlayerPoints [14].transform.rotation;
			L15.gameObject.SetActive (true);
		}

		if (PlayerPrefs.GetInt ("LevelNumber") == 16) {

			TotalCash = 720;

			Fly.gameObject.SetActive (true);
			fullConvoText = string.Empty;
			fullConvoText = "Flying is best ability of Super Spider Hero, Show your flying skills by moving through the points over city to complete this awesome level ";
			StartCoroutine (ShowText ());
			Player.transform.position = PlayerPoints [15].transform.position;
			Player.transform.rotation = PlayerPoints [15].transform.rotation;
			L16.gameObject.SetActive (true);
			

		}

		if (PlayerPrefs.GetInt ("LevelNumber") == 17) {

			TotalCash = 270;

			Fly.gameObject.SetActive (true);
			fullConvoText = string.Empty;
			fullConvoText = "Hero We need Your Help, we have an emergency in the city, please rescue the citizen to hospital immediately ";
			StartCoroutine (ShowText ());
			Player.transform.position = PlayerPoints [16].transform.position;
			Player.transform.rotation = PlayerPoints [16].transform.rotation;
			L17.gameObject.SetActive (true);
		}

		if (PlayerPrefs.GetInt ("LevelNumber") == 18) {

			TotalCash = 300;

			Fly.gameObject.SetActive (true);
			fullConvoText = string.Empty;
			fullConvoText = "Hero, we believe in your super fighting skills fight with  dangerous enemies to clear this level ";
			StartCoroutine (ShowText ());
			Player.transform.position = PlayerPoints [17].transform.position;
			Player.transform.rotation = PlayerPoints [17].transform.rotation;
			L18.gameObject.SetActive (true);
		}

		if (PlayerPrefs.GetInt ("LevelNumber") == 19) {

			TotalCash = 150;
		
			fullConvoText = string.Empty;
			fullConvoText = "Gangster Boss is continuously making trouble in the city. Hero, teach him a lesson by fighting with him and taking him down ";
			StartCoroutine (ShowText ());
			Fly.gameObject.SetActive (true);
			Player.transform.position = PlayerPoints [18].transform.position;
			Player.transform.rotation = PlayerPoints [18].transform.rotation;
			L19.gameObject.SetActive (true);
		}

		if (PlayerPrefs.GetInt ("LevelNumber") == 20) {

			// Level 20 is the last level; LevelComplete hides the Next button for it.
			TotalCash = 210;
			Fly.gameObject.SetActive (true);
		
			fullConvoText = string.Empty;
			fullConvoText = "Hero, Fight with gangster boss and Rescue Citizen to complete this Level ";
			StartCoroutine (ShowText ());
			Player.transform.position = PlayerPoints [19].transform.position;
			Player.transform.rotation = PlayerPoints [19].transform.rotation;
			L20.gameObject.SetActive (true);
		}
	}

	void Start()
	{
	}

	/// <summary>
	/// Order matters here: the countdown is loaded before it is decremented, and the panel switch
	/// runs before the end checks. The end checks start coroutines, so the panel change they cause
	/// shows on a later frame.
	/// </summary>
	void Update ()
	{
		print ("Score" + Score);
		// Only Desok raises timebool, and this chain lowers it, so each level's countdown loads
		// once, on the first frame after the description panel closes. Level one gets 100000 s,
		// over 27 hours.
		if (PlayerPrefs.GetInt ("LevelNumber") == 1 && timebool) {
			Timer = 100000f;
			timebool = false;
		} else if (PlayerPrefs.GetInt ("LevelNumber") == 2 && timebool) {
			Timer =240f;
			timebool = false;
		} else if (PlayerPrefs.GetInt ("LevelNumber") == 3 && timebool) {
			Timer = 240f;
			timebool = false;
		} else if (PlayerPrefs.GetInt ("LevelNumber") == 4 && timebool) {
			Timer = 210f;
			timebool = false;
		} else if (PlayerPrefs.GetInt ("LevelNumber") == 5 && timebool) {
			Timer = 210f;
			timebool = false;
		} else if (PlayerPrefs.GetInt ("LevelNumber") == 5 && timebool) {
			Timer = 210f;
			timebool = false;
		} else if (PlayerPrefs.GetInt ("LevelNumber") == 6 && timebool) {
			Timer = 240f;
			timebool = false;
		} else if (PlayerPrefs.GetInt ("LevelNumber") == 7 && timebool) {
			Timer = 240f;
			timebool = false;
		} else if (PlayerPrefs.GetInt ("LevelNumber") == 8 && timebool) {
			Timer = 210f;
			timebool = false;
		} else if (PlayerPrefs.GetInt ("LevelNumber") == 9 && timebool) {
			Timer = 400f;
			timebool = false;
		} else if (PlayerPrefs.GetInt ("LevelNumber") == 10 && timebool) {
			Timer = 400f;
			timebool = false;
		} else if (PlayerPrefs.GetInt ("LevelNumber") == 11 && timebool) {
			Timer = 400f;
			timebool = false;
		} else if (PlayerPrefs.GetInt ("LevelNumber") == 12 && timebool) {
			Timer = 400f;
			timebool = false;
		} else if (PlayerPrefs.GetInt ("LevelNumber") == 13 && timebool) {
			Timer = 400f;
			timebool = false;
		} else if (PlayerPrefs.GetInt ("LevelNumber") == 14 && timebool) {
			Timer =400f;
			timebool = false;
		} else if (PlayerPrefs.GetInt ("LevelNumber") == 15 && timebool) {
			Timer = 300f;
			timebool = false;
		} else if (PlayerPrefs.GetInt ("LevelNumber") == 16 && timebool) {
			Timer = 300f;
			timebool = false;
		} else if (PlayerPrefs.GetInt ("LevelNumber") == 17 && timebool) {
			Timer = 400f;
			timebool = false;
		} else if (PlayerPrefs.GetInt ("LevelNumber") == 18 && timebool) {
			Timer = 400f;
			timebool = false;
		} else if (PlayerPrefs.GetInt ("LevelNumber") == 19 && timebool) {
			Timer = 400f;
			timebool = false;
		} else if (PlayerPrefs.GetInt ("LevelNumber") == 20 && timebool) {
			Timer = 210f;
			timebool = false;
		}

		// Global listener volume follows the sound setting every frame; Gamesource is set to
		// ignore it.
		AudioListener.volume = PlayerPrefs.GetFloat ("SoundVolume");
		// On level one the player's HP is rewritten to 20 every frame, so damage taken there lasts
		// at most one frame.
		if (IsItLevelOne) {
			Player.GetComponent<HealthSystem> ().CurrentHp = 20;


		}		
		// Outside levels one and three, Punch and Kick show only while the player is grounded.
		if (Player.GetComponent<PlayerCombat> ().isGrounded && !IsItLevelOne && !IsItLevelThree) {
			Punch.SetActive (true);
			Kick.SetActive (true);
		}		
		if (!Player.GetComponent<PlayerCombat> ().isGrounded && !IsItLevelOne && !IsItLevelThree) {
			Punch.SetActive (false);
			Kick.SetActive (false);
		}
		// This static flag is set elsewhere. Clearing it here means Punch and the level-one enemy
		// are shown once each time the flag is raised.
		if (OnTriggerSCript.ActiveEenmy) {
			Punch.SetActive (true);
			ForLevelOneEnemy.SetActive (true);
			OnTriggerSCript.ActiveEenmy = false;

		}
		if (IsItLevelOne) 
		{
			

			if (Score >= 60 && !onetime) {
            
				onetime = true;
			}
		}

		// The slider is refreshed after the HP changes above, so the fail check below sees this
		// frame's value.
		sliderH.value = Health.CurrentHp;


        // Tutorial steps are keyed to the time since the scene loaded. The conditions overlap, so
        // after 11 s the map, joystick, run and punch blocks all run each frame, and the last
        // SetActive on each object wins. At 23 s the key is saved as 1 and the full button set
        // comes back.
        if (timebool && PlayerPrefs.GetInt("Tutorial") == 0 && PlayerPrefs.GetInt("LevelNumber") == 1 && Time.timeSinceLevelLoad > 0.7f)
        {
            if (Time.timeSinceLevelLoad < 23f)
            {
              
                TutorialPnl.SetActive(true);

                fullConvoText = string.Empty;
                fullConvoText = "Use This Map to locate Enemies with Red Dots";
                StartCoroutine(ShowText());
				Map.SetActive (true);
				ArrowMap.SetActive (true);

            } if (Time.timeSinceLevelLoad > 3f)
            {
               
                fullConvoText = string.Empty;
                fullConvoText = "Move Your Player Using JoyStick" ;
                StartCoroutine(ShowText());

               
                
				ArrowMap.SetActive (false);
				ArrowWalk.SetActive (true);

            } if (Time.timeSinceLevelLoad > 7f)
            {
              
                fullConvoText = string.Empty;
                fullConvoText = "Use this Button to Run faster";
                StartCoroutine(ShowText());
                
				Run.SetActive (true);
				ArrowMap.SetActive (false);
				ArrowWalk.SetActive (false);
				ArrowRun.SetActive (true);

            }

            if (Time.timeSinceLevelLoad > 11f)
            {

              
                fullConvoText = string.Empty;
                fullConvoText = "Punch Enemy by Pressing this Button";
                StartCoroutine(ShowText());
                
                Punch.SetActive(true);
				Run.SetActive (false);
				ArrowMap.SetActive (false);
				ArrowWalk.SetActive (false);
				ArrowRun.SetActive (false);
				ArrowPunch.SetActive (true);
            }

             if (Time.timeSinceLevelLoad > 15f)
            {
              
                fullConvoText = string.Empty;
                fullConvoText = "Kick Enemy by Pressing this Button";
                StartCoroutine(ShowText());
                
                Kick.SetActive(true);
				Punch.SetActive (false);
				Run.SetActive (false);
				ArrowMap.SetActive (false);
				ArrowWalk.SetActive (false);
				ArrowRun.SetActive (false);
				ArrowPunch.SetActive (false);
				ArrowKick.SetActive (true);
            }

             if (Time.timeSinceLevelLoad > 19f)
            {
             
                fullConvoText = string.Empty;
                fullConvoText = "Good luck hero, you are good to go ";
                StartCoroutine(ShowText());
                
                TutorialButton.SetActive(true);
				Kick.SetActive (false); 
				Punch.SetActive (false);
				Run.SetActive (false);
				ArrowMap.SetActive (false);
				ArrowWalk.SetActive (false);
				ArrowRun.SetActive (false);
				ArrowPunch.SetActive (false);
				ArrowKick.SetActive (false);
            }

            if (Time.timeSinceLevelLoad > 23f)
            {
                 
                PlayerPrefs.SetInt("Tutorial", 1);
                Kick.SetActive(true);
                Punch.SetActive(true);
                Run.SetActive(true);
                TutorialPnl.SetActive(false);
                
            }

        }

		// This runs every frame, even before Desok, so until the countdown loads, Timer goes
		// negative and the display reads 00 : 00. Time.deltaTime is scaled, so a time scale of 0
		// freezes the countdown.
		Timer -= Time.deltaTime;
		float minutes = Mathf.Floor (Timer / 60f);
		// Example: Timer = 125.4 gives minutes = 2 and seconds = floor(5.4) = 5, shown as " 02 :
		// 05". Rounding would show 59.6 s as 60.
		float seconds = Mathf.Floor (Timer % 60f);
		if (Timer <= 0) {
			TimerText.text = string.Format ("00 : 00");
		}
		else {
			TimerText.text = " " + minutes.ToString ("00") + " : " + seconds.ToString ("00");
		}

		// The switch runs every frame, so each case keeps reapplying its panel set and time scale
		// until Pnl changes.
		switch (Pnl) {
		case "GamePnl":
			// This is what actually unpauses after Resume. Update still runs at a time scale of 0,
			// so the next frame sets it back to 1, unless the rate panel holds time stopped.
			if (!RatePnl.activeSelf) {
				Time.timeScale = 1;
			}
			GamePnl.gameObject.SetActive (true);
			LoadingPnl.gameObject.SetActive (false);
			CompletePnl.gameObject.SetActive (false);
			FailPnl.gameObject.SetActive (false);
			PausePnl.gameObject.SetActive (false);
			break;

		case "LoadingPnl":
			GamePnl.gameObject.SetActive (false);
			LoadingPnl.gameObject.SetActive (true);
			CompletePnl.gameObject.SetActive (false);
			FailPnl.gameObject.SetActive (false);
			PausePnl.gameObject.SetActive (false);
			break;

		case "CompletePnl":
			// Time stays stopped while the end panel is up; Next, Menu and Restart set it back to
			// 1 before loading a scene.
			Time.timeScale = 0;
			if (boolCmp) {
				// Example: a saved total of 500 and a Score of 90 gives 590. boolCmp stops the 90
				// from being added again on the next frame.
				PlayerPrefs.SetInt ("TotalCash", PlayerPrefs.GetInt ("TotalCash") + Score);
				LevelComp ();
				boolCmp = false;
			}
			GamePnl.gameObject.SetActive (false);
			LoadingPnl.gameObject.SetActive (false);
			CompletePnl.gameObject.SetActive (true);
			FailPnl.gameObject.SetActive (false);
			PausePnl.gameObject.SetActive (false);
			TotalCashText.text = "" + PlayerPrefs.GetInt ("TotalCash");
			LevelCashText.text = "" + Score;
			break;

		case "FailPnl":
			Time.timeScale = 0;
			if (boolFail) {
				// Cash is banked on failure too, with the same once-only guard.
				PlayerPrefs.SetInt ("TotalCash", PlayerPrefs.GetInt ("TotalCash") + Score);
				Levelfail ();
				boolFail = false;
			}
			GamePnl.gameObject.SetActive (false);
			LoadingPnl.gameObject.SetActive (false);
			CompletePnl.gameObject.SetActive (false);
			FailPnl.gameObject.SetActive (true);
			PausePnl.gameObject.SetActive (false);
			TotalfailText.text = "" + PlayerPrefs.GetInt ("TotalCash");
			Levelfailcashtext.text = "" + Score;
			break;

		case "PausePnl":
			Time.timeScale = 0;
			GamePnl.gameObject.SetActive (false);
			LoadingPnl.gameObject.SetActive (false);
			CompletePnl.gameObject.SetActive (false);
			FailPnl.gameObject.SetActive (false);
			PausePnl.gameObject.SetActive (true);
			break;
		}
		// Fail is tested before completion, so if health runs out on the same frame that Score
		// reaches the target, the level fails. Either result appears only after the coroutine's 3
		// s delay.
		if (levelcompletbool) {
			if (sliderH.value <= 0 || Timer < 1) {
				StartCoroutine (GameOver ());
				
					if (DeathPlayer) {
						DeathPlayer = false;
					}
				

			} else if (Score == TotalCash) {
				StartCoroutine (LevelComplete ());

				// The unlock count rises only when the current level is the highest one unlocked.
				// Example: a count of 4 on level 4 becomes 5, and on later frames 5 no longer
				// equals 4, so it rises only once; replaying level 2 with a count of 5 leaves it
				// unchanged.
				if (PlayerPrefs.GetInt ("ToatalUnlockLevels") == PlayerPrefs.GetInt ("LevelNumber")) {
					PlayerPrefs.SetInt ("ToatalUnlockLevels", PlayerPrefs.GetInt ("ToatalUnlockLevels") + 1);
				}

			}
		}

		// Sets the flag for the level after MenuManager.LevelNo, for LevelNo 1 to 14; any other
		// value sets no flag. It runs every frame while the scene is live.
		if (MenuManager.LevelNo == 1) {
			PlayerPrefs.SetInt ("level2", 1);
		} else if (MenuManager.LevelNo == 2) {
			PlayerPrefs.SetInt ("level3", 1);
		} else if (MenuManager.LevelNo == 3) {
			PlayerPrefs.SetInt ("level4", 1);
		} else if (MenuManager.LevelNo == 4) {
			PlayerPrefs.SetInt ("level5", 1);
		} else if (MenuManager.LevelNo == 5) {
			PlayerPrefs.SetInt ("level6", 1);
		} else if (MenuManager.LevelNo == 6) {
			PlayerPrefs.SetInt ("level7", 1);
		} else if (MenuManager.LevelNo == 7) {
			PlayerPrefs.SetInt ("level8", 1);
		} else if (MenuManager.LevelNo == 8) {
			PlayerPrefs.SetInt ("level9", 1);
		} else if (MenuManager.LevelNo == 9) {
			PlayerPrefs.SetInt ("level10", 1);
		} else if (MenuManager.LevelNo == 10) {
			PlayerPrefs.SetInt ("level11", 1);
		} else if (MenuManager.LevelNo == 11) {
			PlayerPrefs.SetInt ("level12", 1);
		} else if (MenuManager.LevelNo == 12) {
			PlayerPrefs.SetInt ("level13", 1);
		} else if (MenuManager.LevelNo == 13) {
			PlayerPrefs.SetInt ("level14", 1);
		} else if (MenuManager.LevelNo == 14) {
			PlayerPrefs.SetInt ("level15", 1);
		}

    }

    /// <summary>
    /// Desok raises this; Update lowers it after loading the level's countdown.
    /// </summary>
    public bool timebool;

    /// <summary>
    /// Desok raises this and no code here lowers it; it gates the fail and completion checks in
    /// Update.
    /// </summary>
    public bool levelcompletbool;

    /// <summary>
    /// The text that ShowText types out. Callers assign it first and then start ShowText.
    /// </summary>
    public string fullConvoText = string.Empty;
    private string currentText = string.Empty;
    /// <summary>
    /// Seconds between typed characters, in scaled time.
    /// </summary>
    private float delayTime = 0.02f;

  
    public GameObject t1;

   
	 public AudioClip typingSound;

   /// <summary>
   /// Types fullConvoText into both text fields one character per step and plays a typing sound on
   /// each step. i runs up to Length inclusive, so the first step shows an empty string and the
   /// last shows the whole text; for example, 40 characters take 41 steps, about 0.82 s. The field
   /// is read on every step, so text assigned while this runs is picked up partway through.
   /// WaitForSeconds uses scaled time, so typing halts while the time scale is 0.
   /// </summary>
   IEnumerator ShowText()
    {
        for (int i = 0; i <= fullConvoText.Length; i++)
        {
            currentText = fullConvoText.Substring(0, i);
            DiscriptionText.text = currentText;

            TutorialText.text = currentText;

			ButtonSoundSource.PlayOneShot (typingSound);

            yield return new WaitForSeconds(delayTime);
        }
    }
	public void GokuAd()
	{
	}
	public void CarAD()
	{
	}

    /// <summary>
    /// Only sets Pnl; the pause panel and the time stop take effect on the next Update.
    /// </summary>
    public void pause()
    {
        ButtonSoundSource.PlayOneShot (ButtonSound);
        AdsManager.Instance.PauseAndExitNoButtonFnWithoutChartboost();
        Pnl = "PausePnl";
    }

    /// <summary>
    /// Closes the opening description and starts the level: raises the flags that load the
    /// countdown and enable the end checks, and sets the time scale back to 1.
    /// </summary>
    public void Desok()
	{
        timebool = true;
        levelcompletbool = true;
        Time.timeScale = 1f;
		ButtonSoundSource.PlayOneShot(ButtonSound);

        DesPnl.gameObject.SetActive (false);
    }

	/// <summary>
	/// Reloads the current scene; its Awake then resets Score, the time scale and the end guards.
	/// </summary>
	public void Restart()
	{
		Time.timeScale = 1;
		ButtonSoundSource.PlayOneShot (ButtonSound);
		Pnl = "LoadingPnl";
		Application.LoadLevel(Application.loadedLevel);
        AdsManager.Instance.PauseAndExitNoButtonFnWithoutChartboost();
    }

	public void Resume()
	{
		ButtonSoundSource.PlayOneShot (ButtonSound);
		Pnl = "GamePnl";
        Time.timeScale = 0;
    }

	/// <summary>
	/// The time scale is reset before the load because it would otherwise carry into the menu
	/// scene.
	/// </summary>
	public void Menu()
	{
		Time.timeScale = 1;
		AdsManager.Instance.LevelFailedAndClearAdsWithOutChartBoost ();
		ButtonSoundSource.PlayOneShot (ButtonSound);
		Pnl = "LoadingPnl";
		Application.LoadLevel("Menu");
	}

	/// <summary>
	/// Works like Menu, but also raises NextButtonClicked, which keeps its value through the load.
	/// </summary>
	public void Next()
	{

		Time.timeScale = 1;

		AdsManager.Instance.LevelFailedAndClearAdsWithOutChartBoost ();
		ButtonSoundSource.PlayOneShot (ButtonSound);
		NextButtonClicked = true;
		Pnl = "LoadingPnl";
		Application.LoadLevel("Menu");
	}

	/// <summary>
	/// Saving RateUs as 1 stops LevelComplete from offering the rate panel on later even levels;
	/// the complete panel shows either way.
	/// </summary>
	public void Rate()
	{
		RatePnl.SetActive (false);

		Pnl = "CompletePnl";
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.zalbezo.incredible.hero.spider.future.fighting");
		PlayerPrefs.SetInt ("RateUs", 1);
	}

	/// <summary>
	/// The 3 s wait is in scaled time, so a pause started during it delays the fail panel.
	/// </summary>
	private IEnumerator GameOver()
	{
		yield return new WaitForSeconds(3f);

		Pnl = "FailPnl";
	}

	/// <summary>
	/// After 3 s, on an even level while RateUs is still 0, this stops time and shows the rate
	/// panel and leaves Pnl unchanged; Rate or RateNo then switch to the complete panel. Example:
	/// level 6 with RateUs at 0 shows the rate panel, while level 7 goes straight to the complete
	/// panel.
	/// </summary>
	private IEnumerator LevelComplete()
	{
		yield return new WaitForSeconds(3f);
        if (PlayerPrefs.GetInt("LevelNumber") == 20)
		{
			NextButton.SetActive (false);
		}

		if (PlayerPrefs.GetInt ("LevelNumber") % 2 == 0 && PlayerPrefs.GetInt ("RateUs") == 0) {
			Time.timeScale = 0;
			RatePnl.SetActive (true);
        } 
		else {
			Pnl = "CompletePnl";
		}
	}

	/// <summary>
	/// Leaves RateUs at 0, so the rate prompt comes back on the next even level.
	/// </summary>
	public void RateNo()
	{
		Pnl = "CompletePnl";
		ButtonSoundSource.PlayOneShot (ButtonSound);
	}
	/// <summary>
	/// Called once from the CompletePnl case in Update, guarded by boolCmp; Levelfail plays the
	/// same role for the FailPnl case under boolFail.
	/// </summary>
	public void LevelComp()
	{
		ButtonSoundSource.clip = Levelcomp;
		ButtonSoundSource.PlayOneShot (Levelcomp);
	}
	public void Levelfail()
	{
		ButtonSoundSource.clip = LevelFail;
		ButtonSoundSource.PlayOneShot (LevelFail);
	}

	/// <summary>
	/// Shows the tutorial panel, which ok hides; Awake invokes it by name.
	/// </summary>
	public void Tutorial()
	{
		TutorialPnl.SetActive (true);
	}

	public void ok()
	{
		TutorialPnl.SetActive (false);
		ButtonSoundSource.PlayOneShot (ButtonSound);
	}

	/// <summary>
	/// Closes the first description; on level one it also removes the main tutorial object.
	/// </summary>
	public void Ok1()
	{
		ButtonSoundSource.clip = SoundClick;
		ButtonSoundSource.PlayOneShot (SoundClick);
		Des1.SetActive (false);

		if (PlayerPrefs.GetInt ("LevelNumber") == 1) {

			MainTutorialObj.SetActive (false);
		}
	}

	/// <summary>
	/// Closes the second description and shows the Fly button.
	/// </summary>
	public void Ok2()
	{
		ButtonSoundSource.clip = SoundClick;
		ButtonSoundSource.PlayOneShot (SoundClick);
		Des2.SetActive (false);
		Fly.SetActive (true);
	}

	public void CBAds()
	{	
	}

	public void ButtonSoundGamePlay()
	{
		ButtonSoundSource.PlayOneShot (ButtonSound);
	}
	public void TriggerSound()
	{
		ButtonSoundSource.PlayOneShot (triggerEnterSound);
	}
}
