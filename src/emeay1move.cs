/*
 * Moves an enemy along its local Z relative to the player and raises a firing flag every 2 s.
 * Update destroys the object once it is more than 100 behind or 1000 ahead of the player on Z.
 * Otherwise Update moves it forward until it touches a "GuTi_ZA" trigger or the player has passed
 * the level's required number of obstacles; after that it drifts backward. FixedUpdate sets
 * control, which emeay1 reads from its parent to decide whether to fire. The attack methods rotate
 * the enemy with DOTween and set control or btl_of_time.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

public class emeay1move : MonoBehaviour
{
    public GameObject cameras;
    bool No1 = true;
    internal bool control = false;
    private int status = 0;
    internal int btl_of_time = 0;
    private float stime;
    private bool back;
    private PlayerController3D pc3d;
    private float btl_stime;

    void Start()
    {
        pc3d = GameObject.Find("Player").GetComponent<PlayerController3D>();

    }


    void Update()
    {
        // Destroy takes effect at the end of the frame, so the movement below still runs on this
        // frame.
        if (GameObject.Find("Player").transform.position.z - transform.position.z > 100f)
        {
            Destroy(gameObject);
        }
        else if (GameObject.Find("Player").transform.position.z - transform.position.z < -1000f)
        {
            Destroy(gameObject);
        }

        if (GameObject.Find("Player").GetComponent<PlayerController3D>().num穿过障碍数量 < GamePref.sInstance.Num每关所需要生成的障碍数量)
        {
            if (!back)
            {
                // This step scales with timeScale rather than deltaTime: 2.5 units per frame at
                // normal speed and none while paused. The backward steps use deltaTime, which
                // gives 1.5 units per second.
                transform.Translate(0f, 0f, 2.5f * Time.timeScale);
            }
            else if (back)
            {
                transform.Translate(0f, 0f, -1.5f * Time.deltaTime);
            }
        }
        else
        {
            transform.Translate(0f, 0f, -1.5f * Time.deltaTime);
        }
    }


    private void FixedUpdate()
    {
        btl_stime += Time.deltaTime;
        // control is true for exactly one physics step in each 2 s cycle; at a 0.02 s step that is
        // one step in 100.
        if (btl_stime >= 2f)
        {
            control = true;
            btl_stime = 0f;
        }
        else
        {
            control = false;
        }
    }
    private void Attack_One()
    {
        if (No1)
        {
            // a is fixed at 2, so only two() starts, turning the local Z rotation to 180° over 2
            // s.
            int a = 2;
            float b = transform.rotation.z;
            switch (a)
            {
                case 0:
                    StartCoroutine(zero());
                    break;
                case 1:
                    StartCoroutine(one());
                    break;
                case 2:
                    StartCoroutine(two());
                    break;
                case 3:
                    StartCoroutine(three());
                    break;
            }
            // Clearing No1 keeps the rotation from starting again on later calls.
            No1 = false;
        }
        // control stays forced on until Attack_Three raises btl_of_time to 4.
        if (btl_of_time <= 3)
        {
            control = true;
        }
    }
    IEnumerator zero()
    {
        transform.DOLocalRotate(new Vector3(0f, 0f, 0f), 2f);
        // The coroutine only starts the tween and ends at once; the tween itself runs for the full
        // 2 s.
        yield break;
    }
    IEnumerator one()
    {
        transform.DOLocalRotate(new Vector3(0f, 0f, 90f), 2f);
        yield break;
    }
    IEnumerator two()
    {
        transform.DOLocalRotate(new Vector3(0f, 0f, 180f), 2f);
        yield break;
    }
    IEnumerator three()
    {
        transform.DOLocalRotate(new Vector3(0f, 0f, -90f), 2f);
        yield break;
    }


    private void Attact_Two()
    {
        transform.DOLocalRotate(new Vector3(0f, 0f, cameras.transform.localRotation.z), 2f);
        if (btl_of_time <= 3)
        {
            control = true;
        }
    }

    private void Attack_Three()
    {
        control = false;
        // Each call adds one frame's deltaTime. After 3 s, btl_of_time becomes 4, which stops the
        // other attack methods from setting control.
        stime += Time.deltaTime;
        if (stime >= 3f)
        {
            btl_of_time = 4;
            stime = 0f;
        }
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "GuTi_ZA")
        {
            // Once set, back is never cleared, so the enemy keeps drifting backward.
            back = true;
        }
    }
}
