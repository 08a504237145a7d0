using UnityEngine;

public class AddIndicatorToIt : MonoBehaviour
{
    bool check;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Adds this transform to the off-screen indicator on the first Update only.
        if (!check)
        {
            GamePlay.manager.gameObject.GetComponent<Greyman.OffScreenIndicator>().AddIndicator(transform ,0);
            check = true;
        }

    }
}
