using UnityEngine;

public class csss : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Moves 2 units along local x every frame, so speed depends on frame rate.
        transform.Translate(2f, 0, 0);
    }

    void OnCollisionEnter(Collision collision)
    {
        // Matches by object name: "cube" gets a Rigidbody on its first hit, "03E" is destroyed.
        if (collision.gameObject.name == "cube" && collision.gameObject.GetComponent<Rigidbody>() == null)
        {

            collision.gameObject.AddComponent<Rigidbody>();
        }

        if (collision.gameObject.name == "03E")
        {

            Destroy(collision.gameObject);
        }
    }

}
