using Firebase.Analytics;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Drives the boss conversation. Touching the boss trigger shows a greeting, then each OK press
/// types the next briefing line for the current level until the panel closes.
/// </summary>
public class BossScript : MonoBehaviour
{
    public GameObject cf2; //-->caption of level
    public Text conversationText;
    public GameObject convoPanel;
    /// <summary>
    /// Static, so every BossScript instance and every running ShowText coroutine reads the same
    /// text. Whatever was assigned last is what gets typed.
    /// </summary>
    public static string fullConvoText = string.Empty;
    private string currentText = string.Empty;
    /// <summary>
    /// count is the number of OK presses so far. It is never reset, so the briefing runs once per
    /// loaded instance.
    /// </summary>
    private int count,level;
    public AudioSource audioSource;
    public AudioClip typingSound;
    /// <summary>
    /// Seconds between typed characters. WaitForSeconds still waits at least one frame, so at 60
    /// fps typing runs near one character per frame; the 18-character greeting takes about 0.3 s.
    /// </summary>
    private float delayTime = 0.01f;

    void Start()
    {
        // Read only here, so a level saved to PlayerPrefs later in the scene does not change the
        // briefing. The level is saved under "LevelNumber" when it is chosen from the menu.
        level = PlayerPrefs.GetInt("LevelNumber");
    }


    void Update()
    {
        
    }
    void OnTriggerEnter(Collider col)
    {
        //-this method called when player collide with bossbox..
        if (col.gameObject.tag == "Player")
        {
            // Only the Player tag starts the conversation; other colliders entering are ignored.
            fullConvoText = "Hello Collin...!!!"; ///--when player collide with bosbox his first message.
            cf2.SetActive(false); //---this is a caption of every level ,so when come in boss box caption goes off
            convoPanel.SetActive(true); //---for showing ConversationPanel
            StartCoroutine(ShowText()); //--this is coroutine for show text
            // Disabling the trigger makes the greeting fire on first contact only, so walking back
            // in does not restart the conversation or the press count.
            GetComponent<BoxCollider>().enabled = false; //---bosscollider become false when player first collide
        }
    }
    /// <summary>
    /// Not filtered by tag, so any collider leaving turns the caption back on.
    /// </summary>
    void OnTriggerExit(Collider col)//---when player goes out side bossbox collider
    {
        cf2.SetActive(true); //caption of level,when player go out from boss,it activate again
    }
    /// <summary>
    /// Types fullConvoText one character at a time and plays the typing clip once per character, so
    /// an 18-character line plays it 18 times.
    /// </summary>
    IEnumerator ShowText()
    {
        //----this method are used for show typing effect in text...
        for (int i = 0; i < fullConvoText.Length; i++)
        {
            audioSource.PlayOneShot(typingSound);
            currentText = fullConvoText.Substring(0, i + 1);
            conversationText.text = currentText;
            yield return new WaitForSeconds(delayTime);
        }
    }
    /// <summary>
    /// Handler for the OK button. Presses 1 to 3 type the level's three briefing lines, and press 4
    /// hides the panel and restores the caption. Later presses fall to the default cases and do
    /// nothing.
    /// </summary>
    public void ConvoersationWithBoss()//---this method are used for OK button in boss convo panel
    {
            // Incremented before the switch, so the first OK press lands on case 1.
            count++;
            // A line still typing stops here, so only the new line types.
            StopAllCoroutines();
            // Level 1, and any level outside 2 to 10, has no lines, so OK leaves the greeting
            // panel open.
            switch (level)
        {
            case 1:
                //--when level is 1,player dont enter in any car behaviour,its simple conversaion
                break;
            case 2:
                switch (count)
                {
                    case 1:
                        fullConvoText = string.Empty;//-- intilizing first
                        fullConvoText = "its not safe to hang around without any weapon..!!"; //--level 2 first convo
                        StartCoroutine(ShowText());
                        break;
                    case 2:
                        fullConvoText = string.Empty;//-- intilizing first
                        fullConvoText = "Deliver my stuff loaded on truck.Destination Point will show in map when you Enter in the Truck .."; //--level 2 second convo
                        StartCoroutine(ShowText());
                        break;
                    case 3:
                        fullConvoText = string.Empty;//-- intilizing first
                        fullConvoText = "--deliver stuff.."; //--level 2 third convo
                        StartCoroutine(ShowText());
                        break;
                    case 4:
                        // The fourth press ends the briefing. Every level below repeats this same
                        // closing step.
                        cf2.SetActive(true); //--on last convo it turned off and also the convo panel..bcz on next behaviour we are entring in car thats why onclick between 
                        convoPanel.SetActive(false);
                        break;
                    default:
                        break;
                }
                break;
            case 3:
                switch (count)
                {
                    case 1:
                        fullConvoText = string.Empty;
                        fullConvoText = "Here is your Reward Pistol. you earned it...";
                        StartCoroutine(ShowText());
                        break;
                    case 2:
                        fullConvoText = string.Empty;
                        fullConvoText = "Do another Job for me, Kill the person with your weapon and came back to me....";
                        StartCoroutine(ShowText());
                        break;
                    case 3:
                        fullConvoText = string.Empty;
                        fullConvoText = "The location of person is showen in the map, take the truck with you...";
                        StartCoroutine(ShowText());
                        break;
                    case 4:
                        cf2.SetActive(true);  //--on last convo it turned off and also the convo panel..bcz on next behaviour we are entring in car thats why onclick between 
                        convoPanel.SetActive(false);
                        break;
                    default:
                        break;
                }
                break;
            case 4:              
                switch (count)
                {
                    case 1:
                        fullConvoText = string.Empty;
                        fullConvoText = "Looks like you can solve problems. here is your reward a New Rifle...";
                        StartCoroutine(ShowText());
                        break;
                    case 2:
                        fullConvoText = string.Empty;
                        fullConvoText = "i'hv got a job for some extra cash. Are you interested..?";
                        StartCoroutine(ShowText());
                        break;
                    case 3:
                        fullConvoText = string.Empty;
                        fullConvoText = "Sure you are. So listen. Rise Crime Level In the City Kill 3 citizen with your weapon and came back here safely, i,m waiting..!!!";
                        StartCoroutine(ShowText());
                        break;
                    case 4:
                        cf2.SetActive(true); //--on last convo it turned off and also the convo panel..bcz on next behaviour we are entring in car thats why onclick between 
                        convoPanel.SetActive(false);
                        break;
                    default:
                        break;
                }
                break;
            case 5:
                switch (count)
                {
                    case 1:
                        fullConvoText = string.Empty;
                        fullConvoText = "Try to improve your skills every time you get an opportunity...";
                        StartCoroutine(ShowText());
                        break;
                    case 2:
                        fullConvoText = string.Empty;
                        fullConvoText = "i'hv got a job for some extra cash. Are you interested..?";
                        StartCoroutine(ShowText());
                        break;
                    case 3:
                        fullConvoText = string.Empty;
                        fullConvoText = "Transfer goods for me, Take my Truck attach truck with trailer and reach to The destination safely....!!";
                        StartCoroutine(ShowText());
                        break;
                    case 4:
                        cf2.SetActive(true);//--on last convo it turned off and also the convo panel..bcz on next behaviour we are entring in car thats why onclick between 
                        convoPanel.SetActive(false);
                        break;
                    default:
                        break;
                }
                break;
            case 6:
                switch (count)
                {
                    case 1:
                        fullConvoText = string.Empty;
                        fullConvoText = "you are here for more money? than you are at the right place..";
                        StartCoroutine(ShowText());
                        break;
                    case 2:
                        fullConvoText = string.Empty;
                        fullConvoText = "Take the Oil Tanker and take it to the Given Target On Screen..";
                        StartCoroutine(ShowText());
                        break;
                    case 3:
                        fullConvoText = string.Empty;
                        fullConvoText = "Drive Safe Buddy...";
                        StartCoroutine(ShowText());
                        break;
                    case 4:
                        cf2.SetActive(true);
                        convoPanel.SetActive(false);
                        break;
                    default:
                        break;
                }
                break;
            case 7:
                switch (count)
                {
                    case 1:
                        fullConvoText = string.Empty;
                        fullConvoText = "I can see you are a bit prepared for survival in the Crime City..";
                        StartCoroutine(ShowText());
                        break;
                    case 2:
                        fullConvoText = string.Empty;
                        fullConvoText = "Go and Kill the Martin The Boss surrounded By 4 gun mans...!";
                        StartCoroutine(ShowText());
                        break;
                    case 3:
                        fullConvoText = string.Empty;
                        fullConvoText = "Kill him And Came Back Safely...  ";
                        StartCoroutine(ShowText());
                        break;
                    case 4:
                        cf2.SetActive(true);
                        convoPanel.SetActive(false);
                        break;
                    default:
                        break;
                }
                break;
            case 8:
                switch (count)
                {
                    case 1:
                        fullConvoText = string.Empty;
                        fullConvoText = "Some gangsters are trying to fight off my business..";
                        StartCoroutine(ShowText());
                        break;
                    case 2:
                        fullConvoText = string.Empty;
                        fullConvoText = "i want you to teach them a lesson...";
                        StartCoroutine(ShowText());
                        break;
                    case 3:
                        fullConvoText = string.Empty;
                        fullConvoText = "bring back my Dumper...and Kill The Gangsters..!";
                        StartCoroutine(ShowText());
                        break;
                    case 4:
                        cf2.SetActive(true);
                        convoPanel.SetActive(false);
                        break;
                    default:
                        break;
                }
                break;
            case 9:
                    switch (count)
                    {
                        case 1:
                            fullConvoText = string.Empty;
                            fullConvoText = "Ready for the next task???";
                        StartCoroutine(ShowText());
                            break;
                        case 2:
                            fullConvoText = string.Empty;
                            fullConvoText = "Do me a favour. Deliver some Parcels around the city..!";
                        StartCoroutine(ShowText());
                            break;
                        case 3:
                            fullConvoText = string.Empty;
                            fullConvoText = "be careful with every Hit the parcel will get Damage and it will destroy if you did not drive safely, be careful ...";
                        StartCoroutine(ShowText());
                            break;
                        case 4:
                            cf2.SetActive(true);
                            convoPanel.SetActive(false);
                            break;
                        default:
                            break;
                    }
                    break;
            case 10:
                    switch (count)
                    {
                    case 1:
                        fullConvoText = string.Empty;
                        fullConvoText = "Great Job We own this city Buddy, there is one last problem...";
                        StartCoroutine(ShowText());
                        break;
                    case 2:
                        fullConvoText = string.Empty;
                        fullConvoText = "Kill the Four Dangerous Gangsters, So we can rule the whole city...";
                        StartCoroutine(ShowText());
                        break;
                    case 3:
                        fullConvoText = string.Empty;
                        fullConvoText = "Good Luck...";
                        StartCoroutine(ShowText());
                        break;
                        case 4:
                            cf2.SetActive(true);
                            convoPanel.SetActive(false);
                            break;
                        default:
                            break;
                    }
                    break;
                                    default:
                break;
        }
    }
}
