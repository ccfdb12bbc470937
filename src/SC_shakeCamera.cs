using UnityEngine;

/// <summary>
/// Shakes the camera it sits on for half a second after shakeCamera() (the craft's death), then
/// puts it back. The flag is static, so the scenes clear it when they start.
/// </summary>
public class SC_shakeCamera : MonoBehaviour
{
    public static bool isshakeCamera;
    private bool shaking;
    private float stime;
    private Vector3 home;

    public static void shakeCamera()
    {
        isshakeCamera = true;
    }

    void LateUpdate()
    {
        if (!isshakeCamera)
        {
            return;
        }
        if (!shaking)
        {
            shaking = true;
            stime = 0;
            home = transform.localPosition;
        }
        stime += Time.deltaTime;
        if (stime < 0.5f)
        {
            transform.localPosition = home + new Vector3(Random.Range(-0.5f, 0.5f), Random.Range(-0.5f, 0.5f), 0);
        }
        else
        {
            transform.localPosition = home;
            shaking = false;
            isshakeCamera = false;
        }
    }
}
