/*
 * Moves a sun projectile each physics step, chosen by name. A boss5_fsunbtl flies along local z,
 * circles the world origin 2 degrees per step in LR's direction and is destroyed after 3 s. A
 * boss5_sunbtl restarts a 1 s tween to local y -25. Touching a Car takes Hurt from the player's hp
 * but leaves the projectile alive.
 */
using UnityEngine;
using DG.Tweening;

public class boss5_sunbtl : MonoBehaviour {

	void Start () {
	
	}

	void Update () {
	
	}
	void FixedUpdate()
	{
        if (this.name == "boss5_fsunbtl")
        {
            rota();
        }else if (this.name=="boss5_sunbtl")
        {
            Ysubtract();
        }
	}

    float stime;
    internal int LR;  
    void rota()
    {
        this.transform.Translate(new Vector3(0, 0, -1.5f));
        stime += Time.deltaTime;
        if (stime>=3)
        {
            Destroy(this.gameObject);
        }
        if (LR==0)
        {
            this.transform.RotateAround(new Vector3(0, 0, 0), Vector3.forward, 2);
        }
        else if (LR ==1)
        {
            this.transform.RotateAround(new Vector3(0, 0, 0), Vector3.forward, -2);
        }

    }



    void Ysubtract()
    {
        this.transform.DOLocalMoveY(-25, 1);
    }


    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Car")
        {
            PlayerPengZhuang.hp -= this.transform.GetComponent<BtlHurt>().Hurt;
        }
    }
}
