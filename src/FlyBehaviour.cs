using UnityEngine;

/// <summary>
/// The Fly button's handler switches between flying and the ground. Each mission starts on the
/// ground.
/// </summary>
public class FlyBehaviour : MonoBehaviour {

    public static bool SpiderFly;

    void Start()
    {
        SpiderFly = false;
    }

    public void Fly()
    {
        SpiderFly = !SpiderFly;
    }
}
