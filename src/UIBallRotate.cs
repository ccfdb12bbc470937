using UnityEngine;

public class UIBallRotate : MonoBehaviour
{

    private float Speed = 1000;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // It spins 1000 degrees per second about local X, whatever the frame rate.
        transform.Rotate(Vector3.right * Time.deltaTime * Speed);
    }

}
