/*
 * Component whose Start, Update and FixedUpdate are all empty.
 */
using UnityEngine;

public class hp_false : MonoBehaviour
{
    void Start()
    {

    }

    void Update()
    {

    }
    void FixedUpdate()
    {

    }
}
