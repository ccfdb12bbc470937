using UnityEngine;
using UnityEngine.UI;
public class mainUIBuffRotation : MonoBehaviour
{

    // Start is called before the first frame update
    void Start()
    {
        
    }
    private void Update()
    {
        if (this.name == "jipao")
        {
            // The rotation is per frame, not per second, so spin speed follows frame rate: at 60
            // fps, 5 degrees a frame is 300 degrees a second. The object named "jipao" spins on
            // the x axis instead of z.
            this.transform.Rotate(Vector3.left, -5f);
        }
        else
        {
            this.transform.Rotate(Vector3.forward, 5f);
        }
    }
}
