/*
 * Holds one minion's hp and weapons. Start caches the boss's boss3_move from myBoss and keeps the
 * starting hp as oldhp; Update then refreshes the bar and handles death or return. boss3_eaemy on
 * the parent calls BtlJG while a laser swing runs and btl_ins when a bullet swing ends. Once the
 * parent's run flag is set, the minion is removed from Suns and destroyed after 3 s or on touching
 * a "boss" collider, and its remaining hp is added to the boss's boss3_hp.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class boss3_attack : MonoBehaviour
{
    [SerializeField] internal double hp;

    private double oldhp;

    private float deadstime;
    public GameObject boom;
    internal GameObject myBoss;

    public GameObject mybtl;
    private boss3_move bo3m;
    public GameObject[] jg;// 0车顶舱门，1根激光，2激光攻击范围
    public LayerMask LayerMask;
    private float stime逃跑时间;
    private GameObject btl;


    // Use this for initialization
    private void Start()
    {
        bo3m = myBoss.GetComponent<boss3_move>();
        oldhp = hp;
    }

    // Update is called once per frame
    void Update()
    {
        if (!myBoss) return;
        myhp();
    }

    private void myhp()
    {
        // The bar shows hp as a share of the starting value, so hp 30 of 120 fills 0.25.
        transform.parent.Find("eaemy/hp/hp/Image").GetComponent<Image>().fillAmount = (float)(hp / oldhp);
        if (hp <= 0)
        {
            hp = 0;
            if (GamePref.sInstance.IsMusicPlay)
            {
                GamePool.BossDead大佬死亡音乐(this);
            }

            bo3m.Suns.Remove(transform.parent.gameObject);
            ParticleSystem ep = GamePool.dead爆炸(this);
            ep.transform.position = transform.position;
            Destroy(transform.parent.gameObject);
        }


        if (transform.parent.GetComponent<boss3_eaemy>().run)
        {
            // Fleeing minions give their leftover hp to the boss after 3 s.
            stime逃跑时间 += Time.deltaTime;
            if (stime逃跑时间 > 3)
            {
                myBoss.transform.Find("boss").GetComponent<boss3_hp>().hp += hp;
                bo3m.Suns.Remove(transform.parent.gameObject);
                Destroy(transform.parent.gameObject);
            }
        }
    }

    public void BtlJG()
    {
        RaycastHit hit;
        // Casts 1000 units along -z from jg[2], limited to LayerMask.
        Ray JGray = new Ray(jg[2].transform.position, new Vector3(0f, 0f, -1f));
        if (Physics.Raycast(JGray, out hit, 1000, LayerMask))
        {
            // A hit counts only when the collider's name matches the chosen player name. A hit on
            // anything else leaves jg[1] where it was.
            if (hit.collider.name == GamePref.sInstance.ChooseName_Player)
            {
                jg[1].transform.position = hit.point;
                // Takes 1% of the player's max hp per call, and boss3_eaemy calls this on every
                // fixed step of a laser swing.
                PlayerPengZhuang.hp -=
                    (GameUpdateCenter.PlayerHp玩家Hp(GamePref.sInstance.PlayerHpLevel) *
                     0.01f);
            }
        }
        else
        {
            // With no hit, the beam end is moved to local (0, -320, 0).
            jg[1].transform.localPosition = new Vector3(0f, -320f, 0f);
        }
    }

    public void btl_ins()
    {
        btl = Instantiate(mybtl, transform.position, transform.rotation);
        // Each bullet deals oldhp/40, so a 400 hp minion's bullets deal 10.
        btl.GetComponent<BtlHurt>().Hurt = oldhp / 40d;
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "FX")
        {
            if (other.gameObject.GetComponent<ZiDan3D_Controller>().attack)
            {
                hp -= GameUpdateCenter.GetFire火力();
            }
            else
            {
                hp -= GameUpdateCenter.GetFire火力();
            }
        }
        else if (other.gameObject.tag == "miss")
        {
            // Missile and cannon damage come from the player's upgrade levels.
            hp -= GameUpdateCenter.Playermiss导弹道具伤害(GamePref.sInstance.missLevel);
        }
        else if (other.gameObject.tag == "playbtl")
        {
            hp -= GameUpdateCenter.Playerjipao机炮道具伤害(GamePref.sInstance.jipaoHurtLevel);
        }

        if (other.gameObject.tag == "boss")
        {
            if (transform.parent.GetComponent<boss3_eaemy>().run)
            {
                myBoss.transform.Find("boss").GetComponent<boss3_hp>().hp += hp;
                bo3m.Suns.Remove(transform.parent.gameObject);
                Destroy(transform.parent.gameObject);
            }
        }
    }
}
