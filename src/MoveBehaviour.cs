using UnityEngine;

/// <summary>
/// IsFight and IsFightKick are true while a punch or a kick is under way; the fist and the foot
/// hurt enemies only then.
/// </summary>
public class MoveBehaviour : MonoBehaviour {

    public static bool IsFight;
    public static bool IsFightKick;
    public AudioClip triggerSound, moneySound;

    void Start()
    {
        // Static, so a strike cut short by a scene load must not carry into the new mission.
        IsFight = false;
        IsFightKick = false;
    }

    public void triggerSoundT()
    {
        GetComponent<AudioSource>().PlayOneShot(triggerSound);
    }

    public void MoneySoundE()
    {
        GetComponent<AudioSource>().PlayOneShot(moneySound);
    }
}
