/*
 * Drives the level-one tutorial by showing one combat button at a time and swapping the hint text
 * and pointer animations as the player presses them. Button handlers call ForPunchTut, ForKickTut,
 * ForShield and ForDefending. Progress is kept in the punchtutint and counterr counters. Finishing
 * the kick or defend step sets OnTriggerSCript.ActiveEenmy so enemies can act. Other scripts read
 * its hint animation and level check objects, and the current level comes from the LevelNumber
 * player preference.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ForLevelOne : MonoBehaviour
{
    public GameObject Punch;
    public int counterr;
    public GameObject GameController;
    public GameObject kicktut;
    public GameObject punchtut;
    int punchtutint;
    int kicktutint;
    public GameObject Kick;
    public GameObject Fly;
    public GameObject Tutorial;
    public GameObject RunObj;
    public GameObject joystick;
    public GameObject kickani;
    public GameObject flyAni;
    public GameObject runAni;
    public GameObject joustickAni;
    public GameObject punchAni;
    public GameObject levleonecheck;
    public GameObject levelThreeCheck;
    GamePlay gameplayScript;
    public GameObject canvace;
    bool IsItLevelOne;
    private void Awake()
    {


        // On any level but 1 the component disables itself, so Unity skips its Start and Update.
        // Public handlers can still be called, so each one checks the level itself.
        if (PlayerPrefs.GetInt("LevelNumber") != 1)
        {
            GetComponent<ForLevelOne>().enabled = false;
        }
        else
        {
            Tutorial.SetActive(true);
        }
        IsItLevelOne = PlayerPrefs.GetInt("LevelNumber") == 1;
    }
    // Start is called before the first frame update
    void Start()
    {
        gameplayScript = FindObjectOfType<GamePlay>();
        if (PlayerPrefs.GetInt("LevelNumber") != 1)
        {
            GetComponent<ForLevelOne>().enabled = false;
        }
        else
        {
            IsItLevelOne = true;
        }
        // The tutorial begins with all three action buttons hidden.
        Punch.SetActive(false);
        Kick.SetActive(false);
        Fly.SetActive(false);
    }

    public void ForPunchTut()
    {
        // Each punch adds one. The first punch takes the counter from 0 to 1 and does nothing; the
        // second takes it to 2 and shows the kick step. Later punches re-run that step until
        // ForKickTut resets the counter.
        punchtutint++;
        if (IsItLevelOne && punchtutint >= 2)
        {
            kicktutint = -900;
            kicktut.SetActive(true);
            punchtut.SetActive(false);
            Kick.SetActive(true);
            Punch.SetActive(false);

            GameController.GetComponent<GamePlay>().MainTextTut.text = "You can kick using this button";
            // Pointer animations play only while levleonecheck is active in the hierarchy;
            // otherwise the step runs without them.
            if (levleonecheck.activeInHierarchy)
            {
                kickani.SetActive(true);

            }
            else
            {
                kickani.SetActive(false);
            }
            flyAni.SetActive(false);
            runAni.SetActive(false);
            joustickAni.SetActive(false);
            punchAni.SetActive(false);
        }
    }
    public void ForKickTut()
    {
        // This shares punchtutint with ForPunchTut. After two punches it is already 2, so the
        // first kick makes it 3 and finishes the tutorial.
        punchtutint++;
        if (IsItLevelOne && punchtutint >= 2)
        {
            OnTriggerSCript.ActiveEenmy = true;
            GameController.GetComponent<GamePlay>().MainTextTut.text = "Now attack enemies and kill them";
            // Dropping to -900 keeps both tutorial methods below the threshold of 2 for the next
            // 901 increments, so neither step replays.
            punchtutint = -900;
            kicktut.SetActive(false);
            punchtut.SetActive(false);
            RunObj.SetActive(true);
            Kick.SetActive(true);
            Punch.SetActive(true);
            joystick.SetActive(true);

            kickani.SetActive(false);
            flyAni.SetActive(false);
            runAni.SetActive(false);
            joustickAni.SetActive(false);
            punchAni.SetActive(false);
        }
    }
    public void ForShield()
    {
        if (IsItLevelOne)
        {
            Debug.Log("fordefend");
            GameController.GetComponent<GamePlay>().MainTextTut.text = "You can block attack  using this button";
            kicktut.SetActive(false);
            punchtut.SetActive(false);
            Kick.SetActive(false);
            Punch.SetActive(false);

        }
    }

    public void ForDefending()
    {
        // counterr counts every call. Only the first call (counterr == 1) shows the attack text
        // and wakes enemies, but every call on level one re-shows the buttons.
        counterr++;
        if (PlayerPrefs.GetInt("LevelNumber") == 1)
        {
            kicktut.SetActive(false);
            punchtut.SetActive(false);


            Kick.SetActive(true);
            Punch.SetActive(true);
            joystick.SetActive(true);

            if (counterr == 1)
            {
                GameController.GetComponent<GamePlay>().MainTextTut.text = "Now attack enemy and kill him";
                OnTriggerSCript.ActiveEenmy = true;
            }
            RunObj.SetActive(true);
        }
    }

    /// <summary>
    /// Coroutine that waits two seconds and then sets ActiveEenmy.
    /// </summary>
    IEnumerator DelayingEnemy()
    {
        yield return new WaitForSeconds(2f);
        OnTriggerSCript.ActiveEenmy = true;
    }
    public void OK11()
    {
        punchtut.SetActive(true);
    }

    public void OKother()
    {
        kicktut.SetActive(false);
        punchtut.SetActive(false);
    }
}
