using UnityEngine;

/// <summary>
/// Stores each box renderer's starting local position under the "box" child.
/// </summary>
public class HeZiSan : MonoBehaviour
{
    Vector3[] vecs;
    MeshRenderer[] boxs;
	// Use this for initialization
	void Start ()
	{
        // Requires a child named "box"; Find returns null otherwise and this line throws.
        boxs = transform.Find("box").GetComponentsInChildren<MeshRenderer>();
        vecs = new Vector3[boxs.Length];
	    for (int i = 0; i < boxs.Length; i++)
	    {
	        vecs[i] = boxs[i].gameObject.transform.localPosition;
	    }
	}
	
	// Update is called once per frame
	void Update ()
	{

	}

    void OnDespawned()
    {

    }

    void OnSpawned()
    {
    }
}
