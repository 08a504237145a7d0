/*
 * Pickup that plays a sound whenever anything enters its trigger, but only the object named
 * "Spiderman (7)" gets its health set and removes the pickup.
 */
using UnityEngine;

public class HealthFull : MonoBehaviour {
    public GamePlay gameplaysound;
	// Use this for initialization
	void Start () {
        gameplaysound = GameObject.FindObjectOfType<GamePlay>();
    }
	
	// Update is called once per frame
	void Update () {
		
	}

    void OnTriggerEnter(Collider col) {
        gameplaysound.TriggerSound();
        if (col.gameObject.name == "Spiderman (7)") {
            gameObject.GetComponent<bl_MiniMapItem>().HideItem();
            // Sets health to exactly 30 rather than adding to it.
            col.gameObject.GetComponent<HealthSystem>().CurrentHp = 30;
            Destroy(gameObject);
        }
    }
}
