/*
 * Scatters the pieces in gos outward for half a second and then destroys the whole object. Nothing
 * moves until isCanBoom is true while isStopPoSui, cleared in Start, stays false. On each frame in
 * that state, timer grows by the frame time and every piece is pushed by a fixed offset picked
 * from its index mod 16. Once timer reaches 0.5 seconds, the object destroys itself instead.
 */
using UnityEngine;
using DG.Tweening;

public class GlassPoSui : MonoBehaviour
{
    /// <summary>
    /// Pieces to scatter. A piece's slot in this array, taken mod 16, decides its direction, so
    /// reordering them changes the pattern.
    /// </summary>
    public GameObject[] gos;
    [HideInInspector]
    internal bool isStopPoSui;

    Vector3[]ves;
    [HideInInspector]
    internal bool isCanBoom;
    Quaternion[] ros;

    float timer;
    Vector3[] scals;

    int count_Big;
    [HideInInspector]
    internal float moveSpeed=1.2f;

    /// <summary>
    /// Set to 1 after the wenhao child is hidden, so the lookup runs only once.
    /// </summary>
    int ind;
	// Use this for initialization
	void Start ()
	{
	    isStopPoSui = false;

	}
	
	// Update is called once per frame
	void Update ()
	{
	    if (isCanBoom&&isStopPoSui==false)
	    {
	        // Objects whose name contains HeZi need a wenhao child here; otherwise Find returns
	        // null and SetActive throws.
	        if (gameObject.name.Contains("HeZi")&&ind==0)
	        {
	            transform.Find("wenhao").gameObject.SetActive(false);
                ind=1;
	        }

	        timer += Time.deltaTime;
	        if (timer < 0.5f)
	        {
	            for (int i = 0; i < gos.Length; i++)
	            {

	                // Slots 0 to 7 move along diagonals and axes at moveSpeed; slots 8 to 15 use
	                // steeper or shallower angles that mix double and half speed.
	                if (i % 16 == 0)
	                {
	                    gos[i].transform.position += new Vector3(moveSpeed, moveSpeed,0);
	                }
	                if (i % 16 == 1)
	                {
	                    gos[i].transform.position += new Vector3(-moveSpeed, moveSpeed,0);
	                }
	                if (i % 16 == 2)
	                {
	                    gos[i].transform.position += new Vector3(moveSpeed, -moveSpeed,0);
	                }
	                if (i % 16 == 3)
	                {
	                    gos[i].transform.position += new Vector3(-moveSpeed, -moveSpeed,0);
	                }
	                if (i % 16 == 4)
	                {
	                    gos[i].transform.position += new Vector3(0, moveSpeed,0);
	                }
	                if (i % 16 == 5)
	                {
	                    gos[i].transform.position += new Vector3(moveSpeed, 0,0);
	                }
	                if (i % 16 == 6)
	                {
	                    gos[i].transform.position += new Vector3(-moveSpeed, 0,0);
	                }
	                if (i % 16 == 7)
	                {
	                    gos[i].transform.position += new Vector3(0, -moveSpeed,0);
	                }
	                if (i % 16 == 8)
	                {
	                    // The two-argument Vector3 leaves z at 0; with moveSpeed 1.2 this adds
	                    // (2.4, 0.6, 0) each frame.
	                    gos[i].transform.position += new Vector3(moveSpeed*2, moveSpeed/2);
	                }
	                if (i % 16 == 9)
	                {
	                    gos[i].transform.position += new Vector3(-moveSpeed*2, moveSpeed/2);
	                }
	                if (i % 16 == 10)
	                {
	                    gos[i].transform.position += new Vector3(-moveSpeed/2, moveSpeed*2);
	                }
	                if (i % 16 == 11)
	                {
	                    gos[i].transform.position += new Vector3(moveSpeed/2, moveSpeed*2);
	                }
	                if (i % 16 == 12)
	                {
	                    gos[i].transform.position += new Vector3(moveSpeed*2, -moveSpeed/2);
	                }
	                if (i % 16 == 13)
	                {
	                    gos[i].transform.position += new Vector3(moveSpeed/2, -moveSpeed*2);
	                }
	                if (i % 16 == 14)
	                {
	                    gos[i].transform.position += new Vector3(-moveSpeed*2, -moveSpeed/2);
	                }
	                if (i % 16 == 15)
	                {
	                    gos[i].transform.position += new Vector3(-moveSpeed/2, -moveSpeed*2);
	                }
	               

	                if (count_Big == 0)
	                {
	                    gos[i].transform.DOScale(gos[i].transform.localScale*1.3f, 0.3f);
	                    count_Big = 1;
	                }
	            }
	        }
	        else
	        {
	            Destroy(gameObject);
	        }
	    }
	}
   
}
