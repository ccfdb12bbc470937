/*
 * Runs a boss's health, incoming damage, health bar, bullet firing and end state. Start either
 * computes a fresh maximum hp, when GamePref's boss_run is 3, or restores hp and its maximum from
 * GamePref. OnTriggerEnter subtracts damage by collider tag, but only while the parent's
 * bigboss_move reports isattack. Update refreshes the fill bar while the player's model is alive.
 * FixedUpdate ends the fight either by death (hp at or below 0) or by escape (bigboss_move.isrun).
 * btl_fire spawns bullets whose damage is derived from the stored maximum hp.
 */
using UnityEngine;
using UnityEngine.UI;
using TDTank;

public class big_boss : MonoBehaviour
{
    /// <summary>
    /// hp is the current health and oldhp is the maximum; oldhp is the denominator for the health
    /// bar.
    /// </summary>
    internal double hp;
    internal double oldhp;
    public GameObject dead;
    public GameObject xiaobtl;
    GameObject btlPrefab;
    internal bool boss_run = false;
    /// <summary>
    /// Counts "FX" hits taken while the parent's count攻击状态 is 2.
    /// </summary>
    internal int pain = 0;
    /// <summary>
    /// Gates the death or escape sound so that it plays only once, whichever branch reaches it
    /// first.
    /// </summary>
    private int count声音播放次数 = 0;
    internal Camerrota Camerrotation;
    void Start()
    {
        Camerrotation = GameObject.Find("Player/3DThreeCamera").GetComponent<Camerrota>();
        if (GamePref.sInstance.boss_run == 3)
        {
            // Maximum hp is shooting speed × fire power × 0.25 × Punishment × 50. For example, a
            // speed of 2, fire of 10 and Punishment of 1 give 2×10×0.25×1×50 = 250. The result is
            // saved to boss0_oldhp so btl_fire and later restores can read it.
            oldhp = GameUpdateCenter.GetShesu射速(GamePref.sInstance.ZWeaponSpeedLevel) *
                         GameUpdateCenter.GetFire火力() * 0.25f * GamePref.sInstance.Punishment * 50.0f;
            hp = oldhp;
            GamePref.sInstance.boss0_oldhp = (float)hp;
        }
        else
        {
            // Resumes from the hp and maximum hp stored in GamePref instead of recomputing them.
            hp = GamePref.sInstance.boss0_hp;
            oldhp = GamePref.sInstance.boss0_oldhp;
        }
        Debug.Log("血++" + hp);

    }

    void Update()
    {
        // Both Find calls use the same path; the bar updates only while that model exists and its
        // PlayerPengZhuang isdead flag is false.
        if (GameObject.Find("Player/3DThreeCamera/" + GamePref.sInstance.ChooseName_Player + "/" + GamePref.sInstance.ChooseName_Player)
            && !GameObject.Find("Player/3DThreeCamera/" + GamePref.sInstance.ChooseName_Player + "/" + GamePref.sInstance.ChooseName_Player).GetComponent<PlayerPengZhuang>().isdead)
        {
            this.hp_look();
        }
    }
    private void FixedUpdate()
    {
        // When hp is at or below 0 and isrun is also set, the death branch wins because it is
        // tested first.
        if ((this.hp <= 0.0 || transform.parent.transform.gameObject.GetComponent<bigboss_move>().isrun))
        {
            if (this.hp <= 0.0)
            {
                if (count声音播放次数==0)
                {
                    count声音播放次数=1;
                    if (GamePref.sInstance.IsMusicPlay)
                    {
                        GamePool.BossDead大佬死亡音乐(this);
                    }
                }
                Camerrotation.Shake晃动();
                // Clamping to 0 keeps the bar ratio from going negative.
                this.hp = 0.0;
                GameObject g = Instantiate<GameObject>(this.dead, base.transform.position, base.transform.rotation);
                // The death effect is scaled up 20 times, regardless of the prefab's own scale.
                g.transform.localScale = Vector3.one * 20f;
                GameObject.Find("Player").GetComponent<PlayerController3D>().da_bossdead = true;
                GameObject.Find("Player").GetComponent<PlayerController3D>().NowBoss = false;
                PlayerController3D.nextboss = true;
                // The parent goes at the end of the frame; switching this component off keeps the
                // frame's later fixed steps from running the death branch again.
                Destroy(transform.parent.gameObject);
                enabled = false;
            }
            else if (transform.parent.transform.gameObject.GetComponent<bigboss_move>().isrun)
            {
                if (count声音播放次数 == 0)
                {
                    count声音播放次数 = 1;
                    if (GamePref.sInstance.IsMusicPlay)
                    {
                        GamePool.BossRun大佬逃跑音乐(this);
                    }
                }
                // The escape branch runs on every physics step while isrun stays set. It keeps
                // rewriting the static dabosshp with the remaining hp, and it does not destroy
                // anything.
                ButtonController_Stop.dabosshp = this.hp;
                GameObject.Find("Player").GetComponent<PlayerController3D>().da_bossdead = true;
                GameObject.Find("Player").GetComponent<PlayerController3D>().NowBoss = false;
            }
        }
    }

    public void btl_fire()
    {
        btlPrefab = Instantiate(xiaobtl, transform.position, transform.rotation);
        // Bullet damage is the stored maximum hp divided by 200; for example, 250 / 200 = 1.25.
        btlPrefab.GetComponent<BtlHurt>().Hurt = GamePref.sInstance.boss0_oldhp / 200f;
        btlPrefab.transform.position = transform.position;
        // This overrides the boss's rotation from Instantiate, so bullets always face 180° on Y.
        btlPrefab.transform.rotation = Quaternion.Euler(0, 180, 0);
    }
    //血量方法
    private void hp_look()
    {
       
        // The fill is current hp over maximum hp; for example, 125 / 250 gives 0.5.
        transform.parent.transform.Find("hp/hp/Image").GetComponent<Image>().fillAmount = (float)(hp / oldhp);
        
    }

    private void OnTriggerEnter(Collider other)
    {
        // Any hit while the boss is not in its attack state does no damage and does not show the
        // bar.
        if (transform.parent.GetComponent<bigboss_move>().isattack)
        {
            if (other.gameObject.tag == "FX")
            {
                //boss的受到的子弹攻击次数
                if (transform.parent.gameObject.GetComponent<bigboss_move>().count攻击状态 == 2)
                {
                    pain++;
                }
                // The first hit of each kind turns the health bar on.
                transform.parent.Find("hp").gameObject.SetActive(true);
                //玩家子弹类型，
                if (other.gameObject.GetComponent<ZiDan3D_Controller>().attack)
                {
                    // A bullet with attack set deals double fire power; for example, 10 becomes
                    // 20.
                    hp -= GameUpdateCenter.GetFire火力() * 2;
                }
                else
                {
                    hp -= GameUpdateCenter.GetFire火力();
                }
            }
            if (other.gameObject.tag == "miss")
            {
                transform.parent.Find("hp").gameObject.SetActive(true);
                hp -= GameUpdateCenter.Playermiss导弹道具伤害(GamePref.sInstance.missLevel);
            }
            if (other.gameObject.tag == "playbtl")
            {
                transform.parent.Find("hp").gameObject.SetActive(true);
                hp -= GameUpdateCenter.Playerjipao机炮道具伤害(GamePref.sInstance.jipaoHurtLevel);
            }
        }
    }
}
