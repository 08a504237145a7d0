/*
 * Runs the main menu scene. Start restores saved volumes, writes first-run defaults to PlayerPrefs
 * and picks the opening panel. Update then saves the slider values and shows one panel each frame
 * according to the pnl string. Most button handlers only change pnl, play the button sound,
 * request ads or load another scene, so a panel switch appears on the next Update. playlevel
 * stores the chosen level under the LevelNumber key, which gameplay scripts read back.
 */
using UnityEngine;
using UnityEngine.UI;

public class MenuManager : MonoBehaviour {

    public static int LevelNo;

    public GameObject MenuPnl;

    public GameObject settingPnl;

    public GameObject LoadingPnl;

    public GameObject EscapePnl;

    public GameObject LevelPnl;

    /// <summary>
    /// Name of the panel to show; Update matches it against five fixed strings, and a name matching
    /// none leaves every panel as it was.
    /// </summary>
    string pnl;

    public static bool coinsBool;

    public Button RemoveAds;

    public AudioClip ButtonSound;

    public Slider MusicSlider;
    public Slider soundSlider;
    public AudioSource MusicAudioSource;
    public AudioSource SoundAudioSource;


    

    void Awake()
    {

       
        
        AdsManager.Instance.HideBanner();
        AdsManager.Instance.InitialzeAdmobSmartBannerAtTop();

        
        
    }


    void Start()
    {
       


        // timeScale is global and persists across scene loads, so a zero value carried in from
        // gameplay would otherwise freeze the menu.
        Time.timeScale = 1;







        // Music ignores AudioListener.volume, which Update sets from the sound slider, so only the
        // music slider controls music loudness.
        MusicAudioSource.ignoreListenerVolume = true;
        MusicSlider.value = PlayerPrefs.GetFloat("MusicVolume", 1);
        MusicAudioSource.volume = MusicSlider.value;
        soundSlider.value = PlayerPrefs.GetFloat("SoundVolume", 1);
        SoundAudioSource.volume = soundSlider.value;


        // The First key records whether defaults were written; a fresh install reads 0 and gets
        // zero coins and cash, with level 1 selected and unlocked.
        if (PlayerPrefs.GetInt("First", 0) == 0)
        {
           
            PlayerPrefs.SetInt("TotalCoins", 0);
            PlayerPrefs.SetInt("First", 1);
            PlayerPrefs.SetInt("TotalCash", 0);
            PlayerPrefs.SetInt("LevelNumber", 1);
                PlayerPrefs.SetInt("ToatalUnlockLevels", 1);
              PlayerPrefs.SetInt("RateUs", 0);

        }

        // A set GamePlay.NextButtonClicked opens the menu on the level panel; otherwise it opens
        // on the main panel.
        if (GamePlay.NextButtonClicked==false)
        {
            pnl = "MenuPnl";
        }

        else if (GamePlay.NextButtonClicked == true)
        {
            pnl = "LevelPnl";
        }

    }


       void Update()
    {

        // Reads the value saved in the previous frame, because the sound slider is written back
        // only further down.
        AudioListener.volume = PlayerPrefs.GetFloat("SoundVolume");

        // Slider values are written to PlayerPrefs every frame, so they persist without a separate
        // save step.
        if (MusicSlider)
        {
            PlayerPrefs.SetFloat("MusicVolume", MusicSlider.value);
            MusicAudioSource.volume = MusicSlider.value;
        }


        if (soundSlider)
        {

            PlayerPrefs.SetFloat("SoundVolume", soundSlider.value);
            SoundAudioSource.volume = soundSlider.value;
        }



        // The remove-ads button is hidden once the RemoveAds key equals 1.
        if (PlayerPrefs.GetInt("RemoveAds") == 1)
        {
           RemoveAds.gameObject.SetActive(false);
        }



        // Each case enables one panel and disables the other four.
        switch (pnl)
        {
            case "MenuPnl":
                MenuPnl.gameObject.SetActive(true);
                settingPnl.gameObject.SetActive(false);
                LoadingPnl.gameObject.SetActive(false);
                EscapePnl.gameObject.SetActive(false);
                LevelPnl.gameObject.SetActive(false);
                break;
            case "settingPnl":
                MenuPnl.gameObject.SetActive(false);
                settingPnl.gameObject.SetActive(true);
                LoadingPnl.gameObject.SetActive(false);
                EscapePnl.gameObject.SetActive(false);
                LevelPnl.gameObject.SetActive(false);
                break;
            case "LoadingPnl":
                MenuPnl.gameObject.SetActive(false);
                settingPnl.gameObject.SetActive(false);
                LoadingPnl.gameObject.SetActive(true);
                EscapePnl.gameObject.SetActive(false);
                LevelPnl.gameObject.SetActive(false);
                break;
            case "EscapePnl":
                MenuPnl.gameObject.SetActive(false);
                settingPnl.gameObject.SetActive(false);
                LoadingPnl.gameObject.SetActive(false);
                EscapePnl.gameObject.SetActive(true);
                LevelPnl.gameObject.SetActive(false);
                break;

            case "LevelPnl":
                MenuPnl.gameObject.SetActive(false);
                settingPnl.gameObject.SetActive(false);
                LoadingPnl.gameObject.SetActive(false);
                EscapePnl.gameObject.SetActive(false);
                LevelPnl.gameObject.SetActive(true);
                break;
        }

    }

   public void setting()
    {
        

        pnl = "settingPnl";
        SoundAudioSource.PlayOneShot(ButtonSound);
        AdsManager.Instance.ShowAdmobInterstitial();
    }
    /// <summary>
    /// Update reads pnl only after this returns, so just the last assignment counts and the level
    /// panel is shown.
    /// </summary>
    public void play()
    {
        SoundAudioSource.PlayOneShot(ButtonSound);
        
        pnl = "LoadingPnl";

        pnl = "LevelPnl";
      
        
    }
    public void Exit()
    {
        SoundAudioSource.PlayOneShot(ButtonSound);
        AdsManager.Instance.ShowAdmobInterstitial();
      pnl = "EscapePnl";
            
       
    }
    public void rate()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.nightheroes");
    }
    public void more()
    {
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
    }
    public void Privacy()
    {

    }
    public void Back()
    {
        SoundAudioSource.PlayOneShot(ButtonSound);
        pnl = "MenuPnl";
        AdsManager.Instance.ShowAdmobInterstitial();
    }
    /// <summary>
    /// Closes the exit prompt, restores normal time scale and returns to the main panel.
    /// </summary>
    public void No()
    {
        
        Time.timeScale = 1;
        AdsManager.Instance.LevelFailedAndClearAdsWithOutChartBoost();
        SoundAudioSource.PlayOneShot(ButtonSound);
      
     
        pnl = "MenuPnl";
    }

    public void yes()
    {

        Application.Quit();

    }

 /// <summary>
 /// Stores a under LevelNumber before loading build scene 2; Particles reads that key to choose
 /// each level's score target.
 /// </summary>
 public void playlevel(int a )
    {
        SoundAudioSource.PlayOneShot(ButtonSound);

        pnl = "LoadingPnl";

        AdsManager.Instance.ShowAdmobInterstitial();
        PlayerPrefs.SetInt("LevelNumber", a);
       
        Application.LoadLevel(2);
      

    }
    /// <summary>
    /// coinsBool is set as soon as the video is requested, not when it ends.
    /// </summary>
    public void WatchVideo()
    {
        AdsManager.Instance.ShowRewardedVideoAdmob();
        
        coinsBool = true;
    }
    
    public void BuyPlayer()
    {
        Application.LoadLevel(3);
    }

    public void GokuAd()
    {

       
    }
    public void CarAD()
    {
    

    }

   public void ShareButtonSound()
    {
        SoundAudioSource.PlayOneShot(ButtonSound);

    }



   
}
