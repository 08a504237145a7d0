/*
 * Runs the level-three flight tutorial. Start gives every ring an AddIndicatorToIt so each one
 * gets an off-screen indicator. Each frame, Update rewrites the hint text from the static
 * Particles.LevelThreeCheck flag and from whether the player is grounded. It also toggles the fly
 * pointer animation, which it takes from ForLevelOne.
 */
using UnityEngine;

public class ForLevelThree : MonoBehaviour
{
    public GameObject GameController;
    public GameObject Player;
    public GameObject[] rings;
    public ForLevelOne forLevelOneS;
    bool check;
    public GameObject fly;
    // Start is called before the first frame update
    void Start()
    {
        // This replaces any inspector value with the scene's ForLevelOne, whose flyAni and
        // levelThreeCheck objects are used below.
        forLevelOneS = FindObjectOfType<ForLevelOne>();
        GameController.GetComponent<GamePlay>().MainTextTutForLevelThree.text = "Use this button to fly ";
        forLevelOneS.flyAni.SetActive(true);
        for (int a = 0; a < rings.Length; a++)
        {
            rings[a].gameObject.AddComponent<AddIndicatorToIt>();
        }
        fly.SetActive(true);

    }
    void Update()
    {
        // check limits this to the first Update, which runs after the scene's Start calls.
        if (!check)
        {
            fly.SetActive(true);
            check = true;
        }
        if (!Particles.LevelThreeCheck)
        {
            if (Player.GetComponent<PlayerCombat>().isGrounded)
            {
                GameController.GetComponent<GamePlay>().MainTextTutForLevelThree.text = "Use this button to fly ";
                forLevelOneS.flyAni.SetActive(true);
            }
            else
            {
                GameController.GetComponent<GamePlay>().MainTextTutForLevelThree.text = "Pass through these ring ";
                forLevelOneS.flyAni.SetActive(false);
            }
        }
        else
        {
            GameController.GetComponent<GamePlay>().MainTextTutForLevelThree.text = "Go Toward Green point  ";
            // Once the flag is set, the fly hint shows only while the player is airborne and
            // levelThreeCheck is active.
            if (forLevelOneS.levelThreeCheck.activeInHierarchy && !Player.GetComponent<PlayerCombat>().isGrounded)
            {
                forLevelOneS.flyAni.SetActive(true);

            }
            else
            {
                forLevelOneS.flyAni.SetActive(false);

            }
        }

    }
}
