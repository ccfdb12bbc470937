/*
 * Holds the main boss's hp. In Start, boss_run 3 builds a fresh hp from fire rate × fire power ×
 * 0.25 × Punishment × 100 and stores it as boss3_oldhp; other values resume the saved boss3_hp and
 * boss3_oldhp. Update refreshes the bar and either ends the fight when hp reaches 0, or saves hp
 * while boss3_move reports isrun. Hits count only while boss3_move.isattack is set, and fleeing
 * minions add their hp from boss3_attack.
 */
using UnityEngine;
using UnityEngine.UI;

public class boss3_hp : MonoBehaviour
{
    internal double hp;
    internal double oldhp;
    public GameObject dead;

    // Use this for initialization
    void Start()
    {
        if (GamePref.sInstance.boss_run == 3)
        {
            // With fire rate 2, fire power 10 and Punishment 1, this gives 2 × 10 × 0.25 × 1 × 100
            // = 500.
            hp = GameUpdateCenter.GetShesu射速(GamePref.sInstance.ZWeaponSpeedLevel) * GameUpdateCenter.GetFire火力() *
                 0.25 * GamePref.sInstance.Punishment * 100d;
            GamePref.sInstance.boss3_oldhp =
                (float)(GameUpdateCenter.GetShesu射速(GamePref.sInstance.ZWeaponSpeedLevel) *
                        GameUpdateCenter.GetFire火力() *
                        0.25f * GamePref.sInstance.Punishment) * 100f;
            oldhp = GamePref.sInstance.boss3_oldhp;
        }
        else
        {
            hp = GamePref.sInstance.boss3_hp;
            oldhp = GamePref.sInstance.boss3_oldhp;
        }

        
    }

    // Update is called once per frame
    void Update()
    {
        myhp();
        if (hp <= 0 || transform.parent.transform.gameObject.GetComponent<boss3_move>().isrun)
        {
            if (hp <= 0)
            {
                hp = 0;
                // Death spawns the dead prefab, flags the player controller and destroys the whole
                // boss object.
                Instantiate(dead, transform.position, transform.rotation);
                GameObject.Find("Player").GetComponent<PlayerController3D>().da_bossdead = true;
                GameObject.Find("Player").GetComponent<PlayerController3D>().NowBoss = false;
                PlayerController3D.nextboss = true;
                boss3_move.MissKZ = false;
                Destroy(transform.parent.gameObject);
            }
            else if (transform.parent.transform.gameObject.GetComponent<boss3_move>().isrun)
            {
                // Runs every frame while fleeing, so dabosshp always holds the latest hp. nextboss
                // and MissKZ are left unchanged on this path.
                ButtonController_Stop.dabosshp = hp;
                GameObject.Find("Player").GetComponent<PlayerController3D>().da_bossdead = true;
                GameObject.Find("Player").GetComponent<PlayerController3D>().NowBoss = false;
            }
        }
    }

    private void myhp()
    {
        transform.parent.Find("hp/hp/Image").GetComponent<Image>().fillAmount = (float)(hp / oldhp);
    }

    private void OnTriggerEnter(Collider other)
    {
        if (transform.parent.GetComponent<boss3_move>().isattack)
        {
            if (other.gameObject.tag == "FX")
            {
                // Each hit also activates the parent's hp bar object.
                transform.parent.Find("hp").gameObject.SetActive(true);
                hp -= GameUpdateCenter.GetFire火力();
            }

            else if (other.gameObject.tag == "miss")
            {
                transform.parent.Find("hp").gameObject.SetActive(true);
                hp -= GameUpdateCenter.Playermiss导弹道具伤害(GamePref.sInstance.missLevel);
            }
            else if (other.gameObject.tag == "playbtl")
            {
                transform.parent.Find("hp").gameObject.SetActive(true);
                hp -= GameUpdateCenter.Playerjipao机炮道具伤害(GamePref.sInstance.jipaoHurtLevel);
            }
        }
    }
}
