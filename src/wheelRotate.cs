using UnityEngine;

public class wheelRotate : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        // Turns a fixed 7 degrees per frame about X, so the speed depends on frame rate: 420
        // degrees per second at 60 fps.
        transform.Rotate(7f, 0f, 0f);
	}
}
