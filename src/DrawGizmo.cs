using UnityEngine;

public class DrawGizmo : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

   /// <summary>
   /// Scene view only: marks this object with a yellow sphere of radius 1, whether selected or not.
   /// </summary>
   void  OnDrawGizmos()
    {

        Gizmos.color = Color.yellow;
        Gizmos.DrawSphere(this.transform.position, 1f);

    }
}
