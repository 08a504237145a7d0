using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;

/// <summary>
/// Turns the camera by the touch pad's axes. CameraRotate is set once it has turned.
/// </summary>
public class ThirdPersonOrbitCam : MonoBehaviour {

    public static bool CameraRotate;
    public static bool camerabool;
    public float horizontalAimingSpeed = 6f;
    public float verticalAimingSpeed = 6f;
    float angleH, angleV;

    void Start()
    {
        // Static, so each mission starts with a camera that has not turned yet.
        CameraRotate = false;
    }

    void Update()
    {
        float h = CrossPlatformInputManager.GetAxis("Mouse X") * horizontalAimingSpeed * Time.deltaTime;
        float v = CrossPlatformInputManager.GetAxis("Mouse Y") * verticalAimingSpeed * Time.deltaTime;
        if (h != 0 || v != 0)
        {
            angleH += h;
            angleV += v;
            transform.rotation = Quaternion.Euler(-angleV, angleH, 0);
            CameraRotate = true;
        }
    }
}
