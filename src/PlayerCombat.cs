using UnityEngine;

/// <summary>
/// The Punch and Kick buttons' handlers. Each strike lasts half a second of scaled time.
/// </summary>
public class PlayerCombat : MonoBehaviour {

    public bool isGrounded { get { return !FlyBehaviour.SpiderFly; } }

    public void Punch()
    {
        MoveBehaviour.IsFight = true;
        Invoke("EndStrike", 0.5f);
    }

    public void Kick()
    {
        MoveBehaviour.IsFightKick = true;
        Invoke("EndStrike", 0.5f);
    }

    void EndStrike()
    {
        MoveBehaviour.IsFight = false;
        MoveBehaviour.IsFightKick = false;
    }
}
