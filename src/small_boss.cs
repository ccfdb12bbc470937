/*
 * Holds the small boss's health and its firing. hp is set once from the player's weapon stats, and
 * player shots lower it only while the parent smallboss_move is attacking. The first physics step
 * at or below zero plays the death effects, informs PlayerController3D and removes the parent.
 * smallboss_move drives the attacks: it calls btl_fire during a sweep and smallattack once aimed.
 * smallattack sets Overfire when its pattern ends, handing control back. Every bullet hurts for a
 * tenth of the starting hp, and GamePool warning particles mark where shots come from.
 */
using UnityEngine;
using DG.Tweening;

public class small_boss : MonoBehaviour {

    internal double hp;
    double oldhp;
    public GameObject dead;
    internal Camerrota Camerrotation;
    ParticleSystem tip;
	void Start () {
        Camerrotation = GameObject.Find("Player/3DThreeCamera").GetComponent<Camerrota>();
        // Example: fire power 4, speed 2 and Punishment 1 give 4 × 2 × 0.25 × 10 × 1 = 20 hp.
        hp = GameUpdateCenter.GetFire火力() * GameUpdateCenter.GetShesu射速(GamePref.sInstance.ZWeaponSpeedLevel) * 0.25f*10 * GamePref.sInstance.Punishment;
        // oldhp keeps the starting health for the health bar ratio and bullet damage.
        oldhp = hp;
	}
    void Update()
    {
        // The hp bar updates only while the player's chosen model exists at this path and is not
        // dead.
        if (GameObject.Find("Player/3DThreeCamera/" + GamePref.sInstance.ChooseName_Player + "/" + GamePref.sInstance.ChooseName_Player) && !GameObject.Find("Player/3DThreeCamera/" + GamePref.sInstance.ChooseName_Player + "/" + GamePref.sInstance.ChooseName_Player).GetComponent<PlayerPengZhuang>().isdead)
        {
            hp_look();
        }
    }

    void FixedUpdate()
    {
        // Death cleanup runs in the first fixed step after hp reaches zero or below, and removes
        // the whole parent object; the component is switched off so a frame's later fixed steps do
        // not run it again before the destroy.
        if (this.hp <= 0)
        {
            GamePref.sInstance.GuanDao = 0;
            if (GamePref.sInstance.IsMusicPlay)
            {
                GamePool.BossDead大佬死亡音乐(this);
            }
            Camerrotation.Shake晃动();
            // Clamped to zero so the bar reads empty rather than a negative fill.
            hp = 0;
            GameObject explosion = Instantiate(dead, this.transform.position, this.transform.rotation);
            explosion.transform.localScale = Vector3.one * 10f;
            // Reports the death and its z position to the player's controller and clears NowBoss.
            GameObject.Find("Player").GetComponent<PlayerController3D>().xiao_bossdead = true;
            GameObject.Find("Player").GetComponent<PlayerController3D>().xiao_bossdeadPos = base.transform.position.z;
            GameObject.Find("Player").GetComponent<PlayerController3D>().NowBoss =false;
            Destroy(transform.parent.gameObject);
            enabled = false;
        }
    }

    private void LateUpdate()
    {
    }


    //小boss攻击
    #region 命中
    float stime;
    float stime2;
    public GameObject[] btlpos;

    float insbtlTime;
    int btlcount = 0;
    GameObject btl;
    int count攻击提示 = 0;
    float tipStime = 0.5f;
    internal bool Overfire;
    /// <summary>
    /// smallboss_move calls this every physics step of a sweep with 0.4. Because stime carries over
    /// between calls, one bullet leaves every 0.4 s.
    /// </summary>
    public void btl_fire(float stime2)
    {
        this.stime += Time.deltaTime;
        if (this.stime >= stime2)
        {
            btl = GamePool.eaemybossbtlBoss子弹(this);
            // With 20 starting hp, each bullet hurts for 2.
            btl.GetComponent<BtlHurt>().Hurt = oldhp / 10;
            btl.transform.position = this.transform.position;
            btl.transform.rotation = Quaternion.Euler(0, 180, 0);
            if (tipStime >= 0.5f)
            {
                tipStime = 0;
            }
            //播放攻击动画
            tip = GamePool.bigboss攻击提示粒子(this);
            tipStime = 0;
            tip.transform.localScale = Vector3.one * 4f;
            // The warning sits 30 units back along world z from the boss. Parenting it to the boss
            // makes it follow the boss.
            tip.transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z - 30f);
            tip.transform.SetParent(this.transform);
            // Re-arms the warning step in smallattack.
            count攻击提示 = 0;
            this.stime = 0;
        }
    }

    void hp_look()
    {
        // Example: 15 hp left of 20 fills 0.75 of the bar.
        this.transform.parent.transform.Find("hp/hp/Image").GetComponent<UnityEngine.UI.Image>().fillAmount = (float)(this.hp / oldhp);
    }

    void OnTriggerEnter(Collider other)
    {
        // Damage counts only once the parent has met the player's Car. Each tag is checked on its
        // own, and every hit also shows the hp bar.
        if (this.transform.parent.GetComponent<smallboss_move>().isattack)
        {
            if (other.gameObject.tag == "FX")
            {
                this.transform.parent.Find("hp").gameObject.SetActive(true);
                // Shots with their attack flag set do twice the fire power.
                if (other.gameObject.GetComponent<ZiDan3D_Controller>().attack)
                {
                     this.hp -= GameUpdateCenter.GetFire火力() * 2f;
                }else
                {
                    this.hp -= GameUpdateCenter.GetFire火力();
                }
            }
            //导弹
            if (other.gameObject.tag == "miss")
            {
                this.transform.parent.Find("hp").gameObject.SetActive(true);
                // Missile damage comes from the player's missile level.
                this.hp -= GameUpdateCenter.Playermiss导弹道具伤害(GamePref.sInstance.missLevel);
            }
            //机炮
            if (other.gameObject.tag == "playbtl")
            {
                this.transform.parent.Find("hp").gameObject.SetActive(true);
                // Cannon damage comes from the player's cannon level.
                this.hp -= GameUpdateCenter.Playerjipao机炮道具伤害(GamePref.sInstance.jipaoHurtLevel);
            }
        }


    }
    #endregion

    //上下左右攻击
    internal int count;

    //中间三次攻击，左右两次攻击，中间两次攻击
    public void smallattack(int count)
    {
        // Runs a three-stage pattern kept in btlcount. Each stage first shows its warnings once,
        // gated by count攻击提示, and fires 0.8 s later. Stage 0 fires from btlpos[0] and btlpos[1],
        // stage 1 fires one bullet from the boss itself, and stage 2 repeats the two side shots.
        // Any count other than 0 does nothing.
        if (count == 0)
        {
            // insbtlTime grows only in steps that call this method, and smallboss_move calls it
            // only while aimed.
            insbtlTime += Time.deltaTime;
            if (this.count攻击提示 == 0)
            {
                switch (btlcount)
                {
                    //播放特效
                    case 0:
                        for (int i = 0; i < 2; i++)
                        {
                            tip = GamePool.bigboss攻击提示粒子(this);
                            // btlpos needs at least two entries.
                            tip.transform.position = btlpos[i].transform.position;
                            tip.transform.localScale = Vector3.one * 4f;
                            tip.transform.SetParent(this.transform);
                        }
                        this.count攻击提示 = 1;
                        break;
                    case 1:
                        tip = GamePool.bigboss攻击提示粒子(this);
                        tip.transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z - 30f);
                        tip.transform.localScale = Vector3.one * 4f;
                        tip.transform.SetParent(this.transform);
                        this.count攻击提示 = 1;
                        break;
                    case 2:
                        for (int i = 0; i < 2; i++)
                        {
                            tip = GamePool.bigboss攻击提示粒子(this);
                            tip.transform.position = btlpos[i].transform.position;
                            tip.transform.localScale = Vector3.one * 4f;
                            tip.transform.SetParent(this.transform);
                        }
                        this.count攻击提示 = 1;
                        break;
                }
            }
            if (insbtlTime >= 0.8f)
            {
                switch (btlcount)
                {
                    case 0:
                        for (int i = 0; i < 2; i++)
                        {
                            btl = GamePool.eaemybossbtlBoss子弹(this);
                            btl.GetComponent<BtlHurt>().Hurt = oldhp / 10f;
                            btl.transform.position = btlpos[i].transform.position;
                            btl.transform.rotation = Quaternion.Euler(0, 180, 0);
                        }
                        this.count攻击提示 = 0;
                        btlcount = 1;
                        insbtlTime = 0;
                        break;
                    case 1:
                        btl = GamePool.eaemybossbtlBoss子弹(this);
                        btl.GetComponent<BtlHurt>().Hurt = oldhp / 10f;
                        btl.transform.position = this.transform.position;
                        btl.transform.rotation = Quaternion.Euler(0, 180, 0);
                        this.count攻击提示 = 0;
                        btlcount = 2;
                        insbtlTime = 0;
                        break;
                    case 2:
                        for (int i = 0; i < 2; i++)
                        {
                            btl = GamePool.eaemybossbtlBoss子弹(this);
                            btl.GetComponent<BtlHurt>().Hurt = oldhp / 10f;
                            btl.transform.position = btlpos[i].transform.position;
                            btl.transform.rotation = Quaternion.Euler(0, 180, 0);
                        }
                        // Stage 2 resets the stage and timers and sets Overfire, which
                        // smallboss_move waits on before picking its next attack.
                        count = 0;
                        btlcount = 0;
                        insbtlTime = 0;
                        this.count攻击提示 = 0;
                        this.Overfire = true;
                        break;
                }
        }
        }
    }




}
