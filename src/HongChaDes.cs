/*
 * Hides its GameObject 0.1 seconds after Start and after each OnSpawned call.
 */
using UnityEngine;

public class HongChaDes : MonoBehaviour
{
	// Use this for initialization
	void Start () {
        Invoke("DesSelf", 0.1f);
	}

    void DesSelf()
    {
        gameObject.SetActive(false);
    }

    void OnSpawned()
    {
        Invoke("DesSelf", 0.1f);
    }
}
