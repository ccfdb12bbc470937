/*
 * Throws a set of physics pieces outward in eight directions. Start caches each piece's Rigidbody
 * and looks up the ZuanShi transform. During the first 0.15 seconds of Update, every piece is
 * activated, given a velocity chosen by its index mod 8, and turned toward the Canvas/Text local
 * position with a 3-second tween.
 */
using UnityEngine;
using DG.Tweening;

public class MainZuanBoom : MonoBehaviour {
    public GameObject[] objs;

    Transform zuan;
    Rigidbody[] rigs;
    int count;
    [HideInInspector]
    public float speed=100f;

    float timer;
    float beishu = 0.7f;
	// Use this for initialization
	void Start ()
	{
	    // Parallel to objs; a piece without a Rigidbody leaves a null here, and setting its
	    // velocity in Update then throws.
	    rigs = new Rigidbody[objs.Length];
        for (int i = 0; i < objs.Length; i++)
        {
            rigs[i] = objs[i].GetComponent<Rigidbody>();
        }

        zuan =GameObject.Find("Canvas/Text/ZuanShi").transform;

	}
	
	// Update is called once per frame
	void Update () {
	    timer += Time.deltaTime;
        if (timer < 0.15f)
        {
            for (int i = 0; i < objs.Length; i++)
            {
                objs[i].SetActive(true);
                if (i % 8 == 0)
                {
                    rigs[i].velocity = new Vector3(0, speed,0)*beishu;
                }
                if (i % 8 == 1)
                {
                    // Diagonals get an extra 0.7: with speed 100 that is (49, 49, 0), length about
                    // 69.3, close to the 70 of the axis cases.
                    rigs[i].velocity = new Vector3(speed, speed, 0) * beishu*0.7f;
                }
                if (i % 8 == 2)
                {
                    rigs[i].velocity = new Vector3(speed, 0, 0) * beishu;
                }
                if (i % 8 == 3)
                {
                    rigs[i].velocity = new Vector3(speed, -speed, 0) * beishu * 0.7f;
                }
                if (i % 8 == 4)
                {
                    rigs[i].velocity = new Vector3(0, -speed, 0) * beishu;
                }
                if (i % 8 == 5)
                {
                    rigs[i].velocity = new Vector3(-speed, -speed, 0) * beishu*0.7f;
                }
                if (i % 8 == 6)
                {
                    rigs[i].velocity = new Vector3(-speed, 0, 0) * beishu;
                }
                if (i % 8 == 7)
                {
                    rigs[i].velocity = new Vector3(-speed, speed, 0) * beishu * 0.7f;
                }

                objs[i].transform.DOLookAt(GameObject.Find("Canvas/Text").transform.localPosition, 3f);
            }
        }
        
	}
}
