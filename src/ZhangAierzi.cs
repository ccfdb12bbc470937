/*
 * Child collider of an obstacle that lowers its parent's ZhangAi3D_Controller.hp. Hits by objects
 * tagged FX, miss or playbtl each subtract a damage value from GameUpdateCenter. A collision with
 * the Car can set the obstacle's hp to zero.
 */
using UnityEngine;

public class ZhangAierzi : MonoBehaviour
{
    void Start()
    {

    }

    void Update()
    {

    }
    void OnTriggerEnter(Collider other)
    {
        //障碍舞台 掉血
        if (other.gameObject.tag == "FX")
        {
            transform.parent.gameObject.GetComponent<ZhangAi3D_Controller>().hplook = true;
            // The FX object must carry a ZiDan3D_Controller, or this access throws. When its
            // attack flag is set, the hit deals twice GetFire火力().
            if (other.gameObject.GetComponent<ZiDan3D_Controller>().attack == true)
            {
                transform.parent.gameObject.GetComponent<ZhangAi3D_Controller>().hp -= GameUpdateCenter.GetFire火力() * 2;
            }
            else
            {
                transform.parent.gameObject.GetComponent<ZhangAi3D_Controller>().hp -= GameUpdateCenter.GetFire火力();
            }
        }

        if (other.gameObject.tag == "miss")
        {

            // Missile hits lower hp without setting hplook, while FX and playbtl hits set it.
            transform.parent.gameObject.GetComponent<ZhangAi3D_Controller>().hp -= GameUpdateCenter.Playermiss导弹道具伤害(GamePref.sInstance.missLevel);
        }
        if (other.gameObject.tag == "playbtl")
        {
            transform.parent.gameObject.GetComponent<ZhangAi3D_Controller>().hplook = true;
            transform.parent.gameObject.GetComponent<ZhangAi3D_Controller>().hp -= GameUpdateCenter.Playerjipao机炮道具伤害(GamePref.sInstance.jipaoHurtLevel);
        }
    }

    void OnCollisionEnter(Collision collision)
    {
        // 玩家跟着怪物一起死

        if (collision.gameObject.tag == "Car")
        {

            //玩家有血的时候，玩家赞助设置无敌时间，怪物生命重置直接这样可以 无敌的时候会跟着怪物跳走
            if (PlayerPengZhuang.hp - GamePref.sInstance.CurrentLevel >= 0 && PlayerPengZhuang.iswudi == false)
            {
                transform.parent.gameObject.GetComponent<ZhangAi3D_Controller>().hp = 0;
            }
            else if (PlayerPengZhuang.iswudi == true)
            {
                transform.parent.gameObject.GetComponent<ZhangAi3D_Controller>().hp = 0;

            }
        }
    }

}
