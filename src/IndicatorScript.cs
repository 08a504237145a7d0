using UnityEngine;

public class IndicatorScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Needs GamePlay.manager assigned and carrying an OffScreenIndicator before this Start
		// runs.
		GamePlay.manager.gameObject.GetComponent<Greyman.OffScreenIndicator>().AddIndicator(this.transform, 0);
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
