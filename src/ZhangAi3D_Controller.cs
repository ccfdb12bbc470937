/*
 * Runs one obstacle object. Each frame, Update checks whether the obstacle has fallen more than
 * 100 units behind the object named "Player" along z. An obstacle that cannot be smashed is then
 * removed, and the player is credited if isAddScore is set. A smashable one goes through Cube碰撞变色,
 * which also destroys it once hp reaches zero: it spawns tinted debris, may drop a random pickup,
 * and pays out score, coins, sound and vibration. Projectile triggers lower hp and recolour the
 * obstacle, and a Car collision sets hp to zero so the next Update performs the kill. The count
 * field latches this work to one run, while optional flags spin the obstacle and a Last obstacle
 * reports its z to the player each physics step.
 */
using UnityEngine;
using System.Collections.Generic;
using DD;
using UnityEngine.UI;
using System;
using DG.Tweening;

//障碍管理
public class ZhangAi3D_Controller : MonoBehaviour
{
    /// <summary>
    /// When true, passing or destroying this obstacle calls the player's AddScore分数加一, bumps its
    /// counters and sets the static PlayerController3D.isCreat flag; when false the obstacle just
    /// disappears.
    /// </summary>
    [SerializeField]
    internal bool isAddScore;
    /// <summary>
    /// Chooses which break sound a smash plays, SpawnBoLiSui_玻璃碎 when true or SpawnBoLiSui_块碎 when
    /// false; coins are granted in both cases.
    /// </summary>
    public bool isBoLi;//是否玻璃碎块
    /// <summary>
    /// WorldYRotate turns the obstacle +1 degree per frame about the world forward (z) axis while
    /// this is set.
    /// </summary>
    internal bool isWorldYRotate;
    /// <summary>
    /// WorldXRotate turns the obstacle -1 degree per frame about the same world forward axis, so it
    /// spins opposite to the isWorldYRotate case.
    /// </summary>
    internal bool isWorldXRotate;
    /// <summary>
    /// While true, FixedUpdate copies this obstacle's z into the player's lastPos_Z on every
    /// physics step.
    /// </summary>
    [SerializeField]
    internal bool Last;

    /// <summary>
    /// Chooses the Update path: false means pass-and-remove only, while true runs Cube碰撞变色 with hp
    /// checks, so damage only leads to a kill when this is true. It also gates the coin and break
    /// sound in the kill branch.
    /// </summary>
    [SerializeField]
    internal bool isCanSmash=true;//是否可以被攻击
    /// <summary>
    /// Reduced by trigger hits and set to 0 by a Car collision; Cube碰撞变色 destroys the obstacle once
    /// it is zero or below. Example: hp 3 with fire power 1 takes an attack-flagged bullet, 3 - 1*2
    /// = 1, and then a normal bullet, 1 - 1 = 0, so the next Update destroys it.
    /// </summary>
    public double hp = 3;
    /// <summary>
    /// Cached in Start by name lookup; several lines below look "Player" up again instead of using
    /// this field.
    /// </summary>
    GameObject player;
    /// <summary>
    /// Either 1 or -1, picked once in Start; it flips the orbit axis used by Rotate公转, so obstacles
    /// orbit clockwise or counter-clockwise at random.
    /// </summary>
    int direction;
    /// <summary>
    /// Both materials are loaded in Start through DDResourcesDD from fixed resource paths.
    /// </summary>
    Material bl, pt;
    /// <summary>
    /// Fetched in Start only for the numeric names listed there, and used by OnTriggerEnter to
    /// recolour those same names on a hit.
    /// </summary>
    public ZAColor meColor;

    /// <summary>
    /// Latch that is 0 while the obstacle is live and set to 1 when the pass or kill branch runs,
    /// so scoring and destruction happen once even though Destroy only takes effect at the end of
    /// the frame.
    /// </summary>
    internal int count;
    /// <summary>
    /// Set true when a bullet hits and false on a Car collision or just before the obstacle is
    /// removed.
    /// </summary>
    [SerializeField]
    internal bool hplook;
    int addnumber;

    /// <summary>
    /// Holds the pickup spawned by the most recent drop roll in Cube碰撞变色, so it can be scaled,
    /// placed and typed.
    /// </summary>
    GameObject daoju;
    /// <summary>
    /// Debris particle system taken from GamePool on a kill; its colour-over-lifetime gradient is
    /// set and it is moved to this obstacle's position.
    /// </summary>
    ParticleSystem ZAdead;
    internal Material[] MyColor;


    /// <summary>
    /// When set, Update calls Rotate自转 every frame so the obstacle spins in place.
    /// </summary>
    internal bool isZiZhuan;//自转
    /// <summary>
    /// When set, Update calls Rotate公转 every frame so the obstacle orbits the z axis.
    /// </summary>
    internal bool isGongZhuan;//公转
    float stime;


    static private Dictionary<string, int>ej;


    /// <summary>
    /// Start has to run before the first Update, because it caches player and chooses direction.
    /// </summary>
    void Start()
    {
        // These names read their ZAColor from the root object. Any other name is recoloured
        // through child objects such as "99" in lingleiZAColor.
        if (this.name == "5" || this.name == "0"
         || this.name == "1" || this.name == "2" ||
         this.name == "3" || this.name == "4" || this.name == "6"
         || this.name == "7" || this.name == "8" || this.name == "10" ||this.name=="19" || this.name == "12" || this.name == "16" || this.name == "14" || this.name == "15")
        {
            meColor = GetComponent<ZAColor>();
        }
        // GameObject.Find matches by name, so an object named "Player" has to exist when this
        // runs; otherwise player is null and later calls on it throw.
        player = GameObject.Find("Player");
        count = 0;
        // Fixes the orbit direction for the lifetime of this obstacle.
        direction = Random1or一1();

        // Materials are loaded from the resources folder by path once per obstacle instance.
        bl = DD.DDResourcesDD.Load<Material>("Materials/BoLiMaterial");
        pt = DD.DDResourcesDD.Load<Material>("Materials/BoomMa");
    }


    /// <summary>
    /// Runs once per frame: first the removal or damage logic chosen by isCanSmash, then any
    /// rotations whose flags are set.
    /// </summary>
    void Update()
    {
        // Unsmashable obstacles never check hp; they only wait to be left behind and then remove
        // themselves.
        if (isCanSmash == false)//不可以攻击的（没血量）
        {

            // The obstacle counts as passed when it is more than 100 units behind the player in z.
            // Example: with the player at z 500 the limit is 400, so an obstacle at 399 is removed
            // and one at 401 stays. Player is looked up by name on every frame.
            if (this.transform.position.z < GameObject.Find("Player").transform.position.z - 100f && count == 0)  //让障碍出去就消失
            {


                // The score, passed-obstacle count, zhangai_ins and isCreat updates are applied
                // only when isAddScore is set; otherwise the object is destroyed with no credit.
                if (isAddScore)
                {
                    GameObject.Find("Player").GetComponent<PlayerController3D>().AddScore分数加一();
                    Debug.Log("2222");
                    player.GetComponent<PlayerController3D>().num穿过障碍数量++;
                    GameObject.Find("Player").GetComponent<PlayerController3D>().zhangai_ins++;
                    // Static flag on PlayerController3D, set true whenever a scoring obstacle is
                    // passed.
                    PlayerController3D.isCreat = true;
                    Destroy(gameObject);
                }
                else
                {
                    Destroy(gameObject);
                }
                // Blocks the branch from running again before the pending Destroy takes effect.
                count = 1;



            }
        }



        else//可以攻击的（有血量）
        {
            // Smashable obstacles handle both the passed-while-alive case and the killed case
            // inside Cube碰撞变色.
            Cube碰撞变色();


        }

        // The four rotation flags are checked separately, so several rotations can combine in one
        // frame.
        if (isZiZhuan)
        {
            Rotate自转();
        }
        if (isGongZhuan)
        {
            Rotate公转();
        }

        if (isWorldYRotate)
        {
            WorldYRotate();
        }
        if (isWorldXRotate)
        {
            WorldXRotate();
        }

    }
    /// <summary>
    /// Runs every physics step; lastGO only acts when Last is set.
    /// </summary>
    private void FixedUpdate()
    {

        lastGO();

    }
    /// <summary>
    /// Keeps the player's lastPos_Z equal to this obstacle's current z for as long as Last is true.
    /// </summary>
    void lastGO()
    {
        if (Last)
        {
            player.GetComponent<PlayerController3D>().lastPos_Z = transform.position.z;
        }


    }
    /// <summary>
    /// Physical (non-trigger) contacts: a Car hit zeroes hp, and a pickup that touches a Car is
    /// removed.
    /// </summary>
    void OnCollisionEnter(Collision collision)
    {

        

        // Three conditions must all hold: the other object is tagged Car, this obstacle is not
        // tagged GuTi_ZA, and the static PlayerPengZhuang.hp is above zero. hp is zeroed rather
        // than destroying the object here, so the normal kill path in Cube碰撞变色 runs on the next
        // Update, but only when isCanSmash is true.
        if (collision.gameObject.tag == "Car"&& gameObject.tag!= "GuTi_ZA" && PlayerPengZhuang.hp>0)
        {
            hplook = false;
            // Only an obstacle named "05" hides its child named "hp" at this point.
            if (gameObject.name == "05")
            {
                transform.Find("hp").gameObject.SetActive(false);
            }
            hp = 0;

        }


        // Objects tagged DaoJu that carry this component are destroyed when they touch a Car.
        if (gameObject.tag == "DaoJu" && collision.gameObject.tag == "Car")//道具不要碰撞自己的车自己
        {
            Destroy(gameObject);

        }

    }

    /// <summary>
    /// Trigger hits from three projectile tags each subtract damage, scaled by a different upgrade
    /// level, and then recolour the obstacle for the current level.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {

        // Ordinary bullet: the damage is GameUpdateCenter.GetFire火力(), doubled when the bullet's
        // ZiDan3D_Controller has attack set. Example: fire 1.5 gives 3 for an attack bullet and
        // 1.5 for a normal one.
        if (other.gameObject.tag == "FX")//普通子弹碰撞
        {

            hplook = true;
            // The hit effect is spawned only when music playback is enabled in GamePref.
            if (GamePref.sInstance.IsMusicPlay)
            {
                GamePool.Spawn子弹打中(this);
            }

            if (other.gameObject.GetComponent<ZiDan3D_Controller>().attack)
            {
                hp -= GameUpdateCenter.GetFire火力() *2;
            }
            else
            {
                hp -= GameUpdateCenter.GetFire火力();
            }

            // Names with a root ZAColor recolour through meColor; every other name goes through
            // lingleiZAColor, which uses its child objects.
            if (this.name == "5" || this.name == "0" || this.name == "1" || this.name == "2" || this.name == "3" || this.name == "4" || this.name == "6"
                || this.name == "7" || this.name == "8" || this.name == "10" ||this.name=="19" || this.name == "12" || this.name == "16" || this.name == "14" || this.name == "15")
            {
                meColor.Colors(GamePref.sInstance.CurrentLevel);
            }
            else
            {
                //路带障碍的颜色切换
                lingleiZAColor();
            }

        }

        else if (other.gameObject.tag == "miss")//道具导弹
        {
            // Missile pickup damage comes from GameUpdateCenter, scaled by the stored missile
            // level.
            hp -= GameUpdateCenter.Playermiss导弹道具伤害(GamePref.sInstance.missLevel);
            if (this.name == "5" || this.name == "0" || this.name == "1" || this.name == "2" || this.name == "3" || this.name == "4" || this.name == "6"
                || this.name == "7" || this.name == "8" || this.name == "10" || this.name == "19" || this.name == "12" || this.name == "16" || this.name == "14" || this.name == "15")
            {
                meColor.Colors(GamePref.sInstance.CurrentLevel);
            }
            else
            {
                //路带障碍的颜色切换
                lingleiZAColor();
            }
        }

        else if (other.gameObject.tag == "playbtl")//道具机炮
        {
            // Cannon pickup damage comes from GameUpdateCenter, scaled by jipaoHurtLevel.
            hp -= GameUpdateCenter.Playerjipao机炮道具伤害(GamePref.sInstance.jipaoHurtLevel);
            if (this.name == "5" || this.name == "0" || this.name == "1" || this.name == "2" || this.name == "3" || this.name == "4" || this.name == "6"
                || this.name == "7" || this.name == "8" || this.name == "10" ||this.name=="19" || this.name == "12" || this.name == "16" || this.name == "14" || this.name == "15")
            {
                meColor.Colors(GamePref.sInstance.CurrentLevel);
            }
            else
            {
                lingleiZAColor();//路带障碍的颜色切换
            }
        }


    }

    /// <summary>
    /// Handles two cases. If the obstacle is left 100 units behind with hp above zero, it is
    /// counted as passed and removed. If hp is zero or below, it is killed with debris, a possible
    /// pickup, rewards and feedback. count keeps either case to one run.
    /// </summary>
    internal void Cube碰撞变色()//让障碍表现具体
    {

        // Passed-while-alive case: the same 100-unit rule as Update, but it requires hp > 0 so
        // that a killed obstacle goes through the kill branch instead.
        if (this.transform.position.z < GameObject.Find("Player").transform.position.z - 100f && count == 0 && hp > 0)  //让障碍出去就消失
        {


            if (isAddScore)
            {

                // Score is added only while PlayerController3D.YesWinGame is false; the passed
                // count still rises after a win.
                if (PlayerController3D.YesWinGame == false)
                {
                    GameObject.Find("Player").GetComponent<PlayerController3D>().AddScore分数加一();
                }
                player.GetComponent<PlayerController3D>().num穿过障碍数量++;
            }
            count = 1;
            // Unlike the unsmashable path, zhangai_ins and isCreat are updated here whether or not
            // isAddScore is set.
            GameObject.Find("Player").GetComponent<PlayerController3D>().zhangai_ins++;
            PlayerController3D.isCreat = true;
            hplook = false;
            // Names 16, 17 and 18 skip hiding the child "hp"; every other name looks that child up
            // by name.
            if (gameObject.name != "16" && gameObject.name != "17" && gameObject.name != "18")
            {
                transform.Find("hp").gameObject.SetActive(false);
            }

            Destroy(gameObject);
        }



        else if (hp <= 0 && count == 0)
        {
            // Kill branch: the root ZAColor's LiZiColor picks the start colour of the debris
            // gradient. If no listed colour matches, no debris is spawned, but the rest of the
            // kill still runs.
            if (this.name == "5" || this.name == "0" || this.name == "1" || this.name == "2" || this.name == "3" || this.name == "4" || this.name == "5" || this.name == "6"
                || this.name == "7" || this.name == "8" || this.name == "10" ||this.name=="19" || this.name == "12" || this.name == "16" || this.name == "14" || this.name == "15")
            {
                // Each colour case sets the same kind of gradient: a per-colour RGB key at time 0
                // and a shared end colour at time 1, with alpha held at 1 at both ends so the
                // particles do not fade.
                if (GetComponent<ZAColor>().LiZiColor == ZAMyColor.Huangse)
                {
                    ZAdead = GamePool.ZAdead障碍碎块(this);

                    var colorOverLifetime = ZAdead.colorOverLifetime;
                    Gradient grad = new Gradient();
                    grad.SetKeys(new GradientColorKey[] { new GradientColorKey(new Color(1, 1, 0), 0.0f), new GradientColorKey(new Color(220.0f / 255, 0.0f, 1), 1.0f) }, new GradientAlphaKey[] { new GradientAlphaKey(1.0f, 0.0f), new GradientAlphaKey(1.0f, 1.0f) });
                    colorOverLifetime.color = grad;
                    ZAdead.transform.position = transform.position;

                }
                else if (GetComponent<ZAColor>().LiZiColor == ZAMyColor.Bolise)
                {
                    ZAdead = GamePool.ZAdead障碍碎块(this);

                    var colorOverLifetime = ZAdead.colorOverLifetime;
                    Gradient grad = new Gradient();
                    grad.SetKeys(new GradientColorKey[] { new GradientColorKey(new Color(0, 171.0f / 255, 1), 0.0f), new GradientColorKey(new Color(220.0f / 255, 0.0f, 1), 1.0f) }, new GradientAlphaKey[] { new GradientAlphaKey(1.0f, 0.0f), new GradientAlphaKey(1.0f, 1.0f) });
                    colorOverLifetime.color = grad;
                    ZAdead.transform.position = transform.position;
                }


                else if (GetComponent<ZAColor>().LiZiColor == ZAMyColor.Lvse)
                {
                    ZAdead = GamePool.ZAdead障碍碎块(this);

                    var colorOverLifetime = ZAdead.colorOverLifetime;
                    Gradient grad = new Gradient();
                    grad.SetKeys(new GradientColorKey[] { new GradientColorKey(new Color(0, 1, 0), 0.0f), new GradientColorKey(new Color(220.0f / 255, 0.0f, 1), 1.0f) }, new GradientAlphaKey[] { new GradientAlphaKey(1.0f, 0.0f), new GradientAlphaKey(1.0f, 1.0f) });
                    colorOverLifetime.color = grad;
                    ZAdead.transform.position = transform.position;
                }
                else if (GetComponent<ZAColor>().LiZiColor == ZAMyColor.qinglvse)
                {
                    ZAdead = GamePool.ZAdead障碍碎块(this);

                    var colorOverLifetime = ZAdead.colorOverLifetime;
                    Gradient grad = new Gradient();
                    grad.SetKeys(new GradientColorKey[] { new GradientColorKey(new Color(0, 1, 127.0f / 255), 0.0f), new GradientColorKey(new Color(220.0f / 255, 0.0f, 1), 1.0f) }, new GradientAlphaKey[] { new GradientAlphaKey(1.0f, 0.0f), new GradientAlphaKey(1.0f, 1.0f) });
                    colorOverLifetime.color = grad;
                    ZAdead.transform.position = transform.position;
                }
                else if (GetComponent<ZAColor>().LiZiColor == ZAMyColor.qinglanse)
                {
                    ZAdead = GamePool.ZAdead障碍碎块(this);

                    var colorOverLifetime = ZAdead.colorOverLifetime;
                    Gradient grad = new Gradient();
                    grad.SetKeys(new GradientColorKey[] { new GradientColorKey(new Color(0, 1, 1), 0.0f), new GradientColorKey(new Color(220.0f / 255, 0.0f, 1), 1.0f) }, new GradientAlphaKey[] { new GradientAlphaKey(1.0f, 0.0f), new GradientAlphaKey(1.0f, 1.0f) });
                    colorOverLifetime.color = grad;
                    ZAdead.transform.position = transform.position;

                }
                else if (GetComponent<ZAColor>().LiZiColor == ZAMyColor.Shenlanse)
                {
                    ZAdead = GamePool.ZAdead障碍碎块(this);

                    var colorOverLifetime = ZAdead.colorOverLifetime;
                    Gradient grad = new Gradient();
                    grad.SetKeys(new GradientColorKey[] { new GradientColorKey(new Color(50.0f / 255, 0, 250.0f / 255), 0.0f), new GradientColorKey(new Color(220.0f / 255, 0.0f, 1), 1.0f) }, new GradientAlphaKey[] { new GradientAlphaKey(1.0f, 0.0f), new GradientAlphaKey(1.0f, 1.0f) });
                    colorOverLifetime.color = grad;
                    ZAdead.transform.position = transform.position;

                }
                else if (GetComponent<ZAColor>().LiZiColor == ZAMyColor.Zise)
                {
                    ZAdead = GamePool.ZAdead障碍碎块(this);

                    var colorOverLifetime = ZAdead.colorOverLifetime;
                    Gradient grad = new Gradient();
                    grad.SetKeys(new GradientColorKey[] { new GradientColorKey(new Color(150.0f / 255, 0, 250.0f / 255), 0.0f), new GradientColorKey(new Color(220.0f / 255, 0.0f, 1), 1.0f) }, new GradientAlphaKey[] { new GradientAlphaKey(1.0f, 0.0f), new GradientAlphaKey(1.0f, 1.0f) });
                    colorOverLifetime.color = grad;
                    ZAdead.transform.position = transform.position;
                }

                else if (GetComponent<ZAColor>().LiZiColor == ZAMyColor.DanZise)
                {
                    ZAdead = GamePool.ZAdead障碍碎块(this);

                    var colorOverLifetime = ZAdead.colorOverLifetime;
                    Gradient grad = new Gradient();
                    grad.SetKeys(new GradientColorKey[] { new GradientColorKey(new Color(200.0f / 255, 0, 250.0f / 255), 0.0f), new GradientColorKey(new Color(220.0f / 255, 0.0f, 1), 1.0f) }, new GradientAlphaKey[] { new GradientAlphaKey(1.0f, 0.0f), new GradientAlphaKey(1.0f, 1.0f) });
                    colorOverLifetime.color = grad;
                    ZAdead.transform.position = transform.position;

                }
                else if (GetComponent<ZAColor>().LiZiColor == ZAMyColor.HongZise)
                {
                    ZAdead = GamePool.ZAdead障碍碎块(this);

                    var colorOverLifetime = ZAdead.colorOverLifetime;
                    Gradient grad = new Gradient();
                    grad.SetKeys(new GradientColorKey[] { new GradientColorKey(new Color(1, 0, 200.0f / 255), 0.0f), new GradientColorKey(new Color(220.0f / 255, 0.0f, 1), 1.0f) }, new GradientAlphaKey[] { new GradientAlphaKey(1.0f, 0.0f), new GradientAlphaKey(1.0f, 1.0f) });
                    colorOverLifetime.color = grad;
                    ZAdead.transform.position = transform.position;
                }
                else if (GetComponent<ZAColor>().LiZiColor == ZAMyColor.Hongse)
                {
                    ZAdead = GamePool.ZAdead障碍碎块(this);

                    var colorOverLifetime = ZAdead.colorOverLifetime;
                    Gradient grad = new Gradient();
                    grad.SetKeys(new GradientColorKey[] { new GradientColorKey(new Color(1, 0, 100.0f / 255), 0.0f), new GradientColorKey(new Color(220.0f / 255, 0.0f, 1), 1.0f) }, new GradientAlphaKey[] { new GradientAlphaKey(1.0f, 0.0f), new GradientAlphaKey(1.0f, 1.0f) });
                    colorOverLifetime.color = grad;
                    ZAdead.transform.position = transform.position;
                }
            }

            else
            {
                // Names without a root ZAColor read the colour from the child "99" instead; that
                // child has to exist, or the lookup fails.
                if (transform.Find("99").GetComponent<ZAColor>().LiZiColor == ZAMyColor.Huangse)
                {
                    ZAdead = GamePool.ZAdead障碍碎块(this);

                    var colorOverLifetime = ZAdead.colorOverLifetime;
                    Gradient grad = new Gradient();
                    grad.SetKeys(new GradientColorKey[] { new GradientColorKey(new Color(1, 1, 0), 0.0f), new GradientColorKey(new Color(220.0f / 255, 0.0f, 1), 1.0f) }, new GradientAlphaKey[] { new GradientAlphaKey(1.0f, 0.0f), new GradientAlphaKey(1.0f, 1.0f) });
                    colorOverLifetime.color = grad;
                    ZAdead.transform.position = transform.position;

                }
                else if (transform.Find("99").GetComponent<ZAColor>().LiZiColor == ZAMyColor.Bolise)
                {
                    // The Bolise case spawns and places the debris without setting a gradient, so
                    // colorOverLifetime stays as GamePool returned it.
                    ZAdead = GamePool.ZAdead障碍碎块(this);


                    ZAdead.transform.position = transform.position;
                }


                else if (transform.Find("99").GetComponent<ZAColor>().LiZiColor == ZAMyColor.Lvse)
                {
                    ZAdead = GamePool.ZAdead障碍碎块(this);

                    var colorOverLifetime = ZAdead.colorOverLifetime;
                    Gradient grad = new Gradient();
                    grad.SetKeys(new GradientColorKey[] { new GradientColorKey(new Color(0, 1, 0), 0.0f), new GradientColorKey(new Color(220.0f / 255, 0.0f, 1), 1.0f) }, new GradientAlphaKey[] { new GradientAlphaKey(1.0f, 0.0f), new GradientAlphaKey(1.0f, 1.0f) });
                    colorOverLifetime.color = grad;
                    ZAdead.transform.position = transform.position;
                }
                else if (transform.Find("99").GetComponent<ZAColor>().LiZiColor == ZAMyColor.qinglvse)
                {
                    ZAdead = GamePool.ZAdead障碍碎块(this);

                    var colorOverLifetime = ZAdead.colorOverLifetime;
                    Gradient grad = new Gradient();
                    grad.SetKeys(new GradientColorKey[] { new GradientColorKey(new Color(0, 1, 127.0f / 255), 0.0f), new GradientColorKey(new Color(220.0f / 255, 0.0f, 1), 1.0f) }, new GradientAlphaKey[] { new GradientAlphaKey(1.0f, 0.0f), new GradientAlphaKey(1.0f, 1.0f) });
                    colorOverLifetime.color = grad;
                    ZAdead.transform.position = transform.position;
                }
                else if (transform.Find("99").GetComponent<ZAColor>().LiZiColor == ZAMyColor.qinglanse)
                {
                    ZAdead = GamePool.ZAdead障碍碎块(this);

                    var colorOverLifetime = ZAdead.colorOverLifetime;
                    Gradient grad = new Gradient();
                    grad.SetKeys(new GradientColorKey[] { new GradientColorKey(new Color(0, 1, 1), 0.0f), new GradientColorKey(new Color(220.0f / 255, 0.0f, 1), 1.0f) }, new GradientAlphaKey[] { new GradientAlphaKey(1.0f, 0.0f), new GradientAlphaKey(1.0f, 1.0f) });
                    colorOverLifetime.color = grad;
                    ZAdead.transform.position = transform.position;
                }
                else if (transform.Find("99").GetComponent<ZAColor>().LiZiColor == ZAMyColor.Shenlanse)
                {
                    ZAdead = GamePool.ZAdead障碍碎块(this);

                    var colorOverLifetime = ZAdead.colorOverLifetime;
                    Gradient grad = new Gradient();
                    grad.SetKeys(new GradientColorKey[] { new GradientColorKey(new Color(50.0f / 255, 0, 250.0f / 255), 0.0f), new GradientColorKey(new Color(220.0f / 255, 0.0f, 1), 1.0f) }, new GradientAlphaKey[] { new GradientAlphaKey(1.0f, 0.0f), new GradientAlphaKey(1.0f, 1.0f) });
                    colorOverLifetime.color = grad;
                    ZAdead.transform.position = transform.position;
                }
                else if (transform.Find("99").GetComponent<ZAColor>().LiZiColor == ZAMyColor.Zise)
                {
                    ZAdead = GamePool.ZAdead障碍碎块(this);

                    var colorOverLifetime = ZAdead.colorOverLifetime;
                    Gradient grad = new Gradient();
                    grad.SetKeys(new GradientColorKey[] { new GradientColorKey(new Color(150.0f / 255, 0, 250.0f / 255), 0.0f), new GradientColorKey(new Color(220.0f / 255, 0.0f, 1), 1.0f) }, new GradientAlphaKey[] { new GradientAlphaKey(1.0f, 0.0f), new GradientAlphaKey(1.0f, 1.0f) });
                    colorOverLifetime.color = grad;
                    ZAdead.transform.position = transform.position;
                }

                else if (transform.Find("99").GetComponent<ZAColor>().LiZiColor == ZAMyColor.DanZise)
                {
                    ZAdead = GamePool.ZAdead障碍碎块(this);

                    var colorOverLifetime = ZAdead.colorOverLifetime;
                    Gradient grad = new Gradient();
                    grad.SetKeys(new GradientColorKey[] { new GradientColorKey(new Color(200.0f / 255, 0, 250.0f / 255), 0.0f), new GradientColorKey(new Color(220.0f / 255, 0.0f, 1), 1.0f) }, new GradientAlphaKey[] { new GradientAlphaKey(1.0f, 0.0f), new GradientAlphaKey(1.0f, 1.0f) });
                    colorOverLifetime.color = grad;
                    ZAdead.transform.position = transform.position;


                }
                else if (transform.Find("99").GetComponent<ZAColor>().LiZiColor == ZAMyColor.HongZise)
                {
                    ZAdead = GamePool.ZAdead障碍碎块(this);

                    var colorOverLifetime = ZAdead.colorOverLifetime;
                    Gradient grad = new Gradient();
                    grad.SetKeys(new GradientColorKey[] { new GradientColorKey(new Color(1, 0, 200.0f / 255), 0.0f), new GradientColorKey(new Color(220.0f / 255, 0.0f, 1), 1.0f) }, new GradientAlphaKey[] { new GradientAlphaKey(1.0f, 0.0f), new GradientAlphaKey(1.0f, 1.0f) });
                    colorOverLifetime.color = grad;
                    ZAdead.transform.position = transform.position;
                }
                else if (transform.Find("99").GetComponent<ZAColor>().LiZiColor == ZAMyColor.Hongse)
                {
                    ZAdead = GamePool.ZAdead障碍碎块(this);

                    var colorOverLifetime = ZAdead.colorOverLifetime;
                    Gradient grad = new Gradient();
                    grad.SetKeys(new GradientColorKey[] { new GradientColorKey(new Color(1, 0, 100.0f / 255), 0.0f), new GradientColorKey(new Color(220.0f / 255, 0.0f, 1), 1.0f) }, new GradientAlphaKey[] { new GradientAlphaKey(1.0f, 0.0f), new GradientAlphaKey(1.0f, 1.0f) });
                    colorOverLifetime.color = grad;
                    ZAdead.transform.position = transform.position;
                }
            }

            // Latch is set before the rewards, so a repeat Update in the same frame cannot kill
            // the obstacle twice.
            count = 1;
            float tempP;
            // The float Random.Range includes both ends, so tempP lies in [0.2, 0.45]. A drop
            // happens only for 0.2 < tempP < 0.35, a span of 0.15 out of 0.25, which gives roughly
            // a 60% drop chance.
            tempP = UnityEngine.Random.Range(0.2f, 0.45f);
            if (tempP > 0.2f && tempP < 0.35f)
            {
                int index;
                // The integer Random.Range excludes its upper bound, giving 0 to 6, so each of the
                // seven pickup types below is about equally likely.
                index = UnityEngine.Random.Range(0, 7);

                if (index == 0)
                {
                    // Every pickup starts at zero scale and is tweened with DOTween DOScale to its
                    // target size over 0.5 seconds, so it pops in.
                    daoju = GamePool.DaoJu火力道具模型(this);
                    daoju.transform.localScale = new Vector3(0f, 0f, 0f);
                    daoju.transform.DOScale(new Vector3(3f, 3f, 3f), 0.5f);

                    // For names other than 2, 3, 5 and 19, the pickup is put at (0, -27, obstacle
                    // z) and then rotated about the world origin along the forward axis by a
                    // random 0 to 359 degrees. That places it at a random angle on a circle of
                    // radius 27 around the z axis. For the four listed names it sits at the
                    // obstacle's own position.
                    if (this.gameObject.name != "2" && this.gameObject.name != "3" && this.gameObject.name != "5" && this.gameObject.name!="19")
                    {
                        daoju.transform.position = new Vector3(0f, -27f, this.transform.position.z);
                        daoju.transform.rotation = Quaternion.Euler(transform.localEulerAngles.z - 92.063f, -90, 90);
                        daoju.transform.RotateAround(new Vector3(0f, 0f, 0f), Vector3.forward, UnityEngine.Random.Range(0, 360));

                    }
                    else
                    {
                        daoju.transform.rotation = Quaternion.Euler(transform.localEulerAngles.z - 92.063f, -90, 90);
                        daoju.transform.position = transform.position;
                    }

                    // Layer 0 is Unity's default layer, set on the pickup before its type is
                    // assigned.
                    daoju.layer = 0;
                    // leixing tells DaoJuController which effect this pickup grants when
                    // collected.
                    daoju.GetComponent<DaoJuController>().leixing = DaoJu_LeiXing.attackup;
                }

                else if (index == 1)
                {
                    daoju = GamePool.DaoJu攻速道具模型(this);
                    daoju.transform.localScale = new Vector3(0f, 0f, 0f);
                    daoju.transform.DOScale(new Vector3(3f, 3f, 3f), 0.5f);

                    if (this.gameObject.name != "2" && this.gameObject.name != "3" && this.gameObject.name != "5" && this.gameObject.name!="19")
                    {
                        daoju.transform.position = new Vector3(0f, -27f, this.transform.position.z);
                        daoju.transform.rotation = Quaternion.Euler(transform.localEulerAngles.z - 92.063f, -90, 90);
                        daoju.transform.RotateAround(new Vector3(0f, 0f, 0f), Vector3.forward, UnityEngine.Random.Range(0, 360));

                    }
                    else
                    {
                        daoju.transform.rotation = Quaternion.Euler(transform.localEulerAngles.z - 92.063f, -90, 90);
                        daoju.transform.position = transform.position;
                    }

                    daoju.layer = 0;
                    daoju.GetComponent<DaoJuController>().leixing = DaoJu_LeiXing.attackspeed;
                }

                else if (index == 2)
                {
                    daoju = GamePool.DaoJu导弹道具模型(this);
                    daoju.transform.localScale = new Vector3(0f, 0f, 0f);
                    // The missile pickup grows to scale 2 rather than 3.
                    daoju.transform.DOScale(new Vector3(2f, 2f, 2f), 0.5f);

                    if (this.gameObject.name != "2" && this.gameObject.name != "3" && this.gameObject.name != "5" && this.gameObject.name != "19")
                    {
                        daoju.transform.position = new Vector3(0f, -27f, this.transform.position.z);
                        daoju.transform.rotation = Quaternion.Euler(transform.localEulerAngles.z - 92.063f, -90, 90);
                        daoju.transform.RotateAround(new Vector3(0f, 0f, 0f), Vector3.forward, UnityEngine.Random.Range(0, 360));

                    }
                    else
                    {
                        // For names 2, 3, 5 and 19 the missile pickup uses its own rotation, based
                        // on the obstacle's z angle plus 90 about the y axis.
                        daoju.transform.rotation = Quaternion.Euler(0, transform.localEulerAngles.z + 90f, 0);
                        daoju.transform.position = transform.position;
                    }

                    daoju.layer = 0;
                    daoju.GetComponent<DaoJuController>().leixing = DaoJu_LeiXing.missile;
                }

                else if (index == 3)
                {
                    daoju = GamePool.DaoJu机枪道具模型(this);
                    // The cannon pickup is renamed "jipao" and grows to scale 20, with its own
                    // rotation in the at-obstacle case below.
                    daoju.name = "jipao";
                    daoju.transform.localScale = Vector3.one * 0f;
                    daoju.transform.DOScale(new Vector3(20f, 20f, 20f), 0.5f);

                    if (this.gameObject.name != "2" && this.gameObject.name != "3" && this.gameObject.name != "5" && this.gameObject.name != "19")
                    {
                        daoju.transform.position = new Vector3(0f, -27f, this.transform.position.z);
                        daoju.transform.rotation = Quaternion.Euler(transform.localEulerAngles.z - 92.063f, -90, 90);
                        daoju.transform.RotateAround(new Vector3(0f, 0f, 0f), Vector3.forward, UnityEngine.Random.Range(0, 360));

                    }
                    else
                    {

                        daoju.transform.rotation = Quaternion.Euler(transform.localEulerAngles.z - 90f, 0, 0);
                        daoju.transform.position = transform.position;

                    }

                    daoju.layer = 0;
                    daoju.GetComponent<DaoJuController>().leixing = DaoJu_LeiXing.stutterer;
                }

                else if (index == 4)
                {
                    daoju = GamePool.DaoJu无敌道具模型(this);
                    daoju.transform.localScale = new Vector3(0f, 0f, 0f);
                    daoju.transform.DOScale(new Vector3(3f, 3f, 3f), 0.5f);

                    if (this.gameObject.name != "2" && this.gameObject.name != "3" && this.gameObject.name != "5" && this.gameObject.name != "19")
                    {
                        daoju.transform.position = new Vector3(0f, -27f, this.transform.position.z);
                        daoju.transform.rotation = Quaternion.Euler(transform.localEulerAngles.z - 92.063f, -90, 90);
                        daoju.transform.RotateAround(new Vector3(0f, 0f, 0f), Vector3.forward, UnityEngine.Random.Range(0, 360));

                    }
                    else
                    {
                        daoju.transform.rotation = Quaternion.Euler(transform.localEulerAngles.z - 92.063f, -90, 90);
                        daoju.transform.position = transform.position;
                    }

                    daoju.layer = 0;
                    daoju.GetComponent<DaoJuController>().leixing = DaoJu_LeiXing.smash;
                }

                else if (index == 5)
                {
                    daoju = GamePool.DaoJu磁铁道具模型(this);
                    daoju.transform.localScale = new Vector3(0f, 0f, 0f);
                    daoju.transform.DOScale(new Vector3(3f, 3f, 3f), 0.5f);

                    if (this.gameObject.name != "2" && this.gameObject.name != "3" && this.gameObject.name != "5" && this.gameObject.name != "19")
                    {
                        daoju.transform.position = new Vector3(0f, -27f, this.transform.position.z);
                        daoju.transform.rotation = Quaternion.Euler(transform.localEulerAngles.z - 92.063f, -90, 90);
                        daoju.transform.RotateAround(new Vector3(0f, 0f, 0f), Vector3.forward, UnityEngine.Random.Range(0, 360));
                    }
                    else
                    {
                        daoju.transform.rotation = Quaternion.Euler(transform.localEulerAngles.z - 92.063f, -90, 90);
                        daoju.transform.position = transform.position;
                    }
                    daoju.layer = 0;
                    daoju.GetComponent<DaoJuController>().leixing = DaoJu_LeiXing.citie;
                }

                else if (index == 6)
                {
                    daoju = GamePool.DaoJu恢复道具模型(this);
                    daoju.transform.localScale = new Vector3(0f, 0f, 0f);
                    daoju.transform.DOScale(new Vector3(3f, 3f, 3f), 0.5f);

                    if (this.gameObject.name != "2" && this.gameObject.name != "3" && this.gameObject.name != "5" && this.gameObject.name != "19")
                    {
                        daoju.transform.position = new Vector3(0f, -27f, this.transform.position.z);
                        daoju.transform.rotation = Quaternion.Euler(transform.localEulerAngles.z - 92.063f, -90, 90);
                        daoju.transform.RotateAround(new Vector3(0f, 0f, 0f), Vector3.forward, UnityEngine.Random.Range(0, 360));

                    }
                    else
                    {
                        daoju.transform.rotation = Quaternion.Euler(transform.localEulerAngles.z - 92.063f, -90, 90);
                        daoju.transform.position = transform.position;
                    }

                    daoju.layer = 0;
                    daoju.GetComponent<DaoJuController>().leixing = DaoJu_LeiXing.hpup;
                }

            }


            // Kill rewards for scoring obstacles; unlike the passed case, score is added here
            // without checking YesWinGame.
            if (isAddScore)
            {
                GameObject.Find("Player").GetComponent<PlayerController3D>().AddScore分数加一();
                player.GetComponent<PlayerController3D>().num穿过障碍数量++;
                GameObject.Find("Player").GetComponent<PlayerController3D>().zhangai_ins++;
                PlayerController3D.isCreat = true;
            }

            // A 50 ms vibration through DDVibrator, only when vibration is enabled in GamePref.
            if (GamePref.sInstance.IsVibratePlay)
            {
                DDVibrator.Vibrate毫秒(50);
            }



            // Coins are added through GamePool in both cases, and isBoLi picks which break sound
            // plays when music is on.
            if (isCanSmash)
            {
                if (isBoLi)
                {
                    GamePool.addmoney增加金币(this);
                    if (GamePref.sInstance.IsMusicPlay)
                    {
                        GamePool.SpawnBoLiSui_玻璃碎(this);
                    }

                }

                else
                {
                    GamePool.addmoney增加金币(this);
                    if (GamePref.sInstance.IsMusicPlay)
                    {
                        GamePool.SpawnBoLiSui_块碎(this);
                    }
                }
            }
            hplook = false;
            // Same child "hp" rule as the passed case, with names 16, 17 and 18 skipped.
            if (gameObject.name != "16" && gameObject.name != "17" && gameObject.name != "18")
            {
                transform.Find("hp").gameObject.SetActive(false);
            }

            // Removal takes effect at the end of the frame; count already blocks any re-entry
            // until then.
            Destroy(this.gameObject);

        }

    }



    /// <summary>
    /// Rotation is per frame and not scaled by Time.deltaTime, so the spin speed depends on the
    /// frame rate. At 60 fps, 1.5 degrees per frame is 90 degrees per second.
    /// </summary>
    void Rotate自转()
    {
        // Names that contain ZAJiaoChaWuJiao turn 1 degree per frame about their local up axis;
        // all other names turn 1.5 degrees about their local back axis.
        if (gameObject.name.Contains("ZAJiaoChaWuJiao"))
        {
            this.transform.Rotate(Vector3.up, 1f, Space.Self);
        }
        else
        {
            this.transform.Rotate(Vector3.back, 1.5f, Space.Self);
        }

    }

    void Rotate公转()
    {
        // Orbits 0.6 degrees per frame around the point (0, 0, local z), which is on the z axis
        // level with the obstacle. Multiplying the axis by direction flips the orbit sense: 1 and
        // -1 give opposite turns.
        this.transform.RotateAround(new Vector3(0f, 0f, this.transform.localPosition.z), Vector3.back * direction, 0.6f);
    }

    void WorldYRotate()
    {
        // 1 degree per frame about the world z axis, not scaled by frame time.
        this.transform.Rotate(Vector3.forward, 1f, Space.World);
    }
    void WorldXRotate()
    {
        // The mirror of WorldYRotate: -1 degree per frame about the same world z axis.
        this.transform.Rotate(Vector3.forward, -1f, Space.World);
    }

    //随机生成1或-1
    private int Random1or一1()
    {
        // The integer Random.Range(0, 2) returns 0 or 1 with equal odds; 1 maps to -1 and 0 maps
        // to 1.
        int value;
        value = UnityEngine.Random.Range(0, 2);
        if (value == 1)
        {
            return -1;
        }
        else
        {
            return 1;
        }
    }

    /// <summary>
    /// Recolours obstacles whose colour lives on named children. Each case calls Colors with the
    /// current level on two to four children among "99", "912", "913" and "914". A name not listed
    /// here changes nothing.
    /// </summary>
    void lingleiZAColor()
    {
        // Each child is found by name on every call, so a missing child for a listed name would
        // make that lookup fail.
        switch (name)
        {
            case "9":
                transform.Find("99").GetComponent<ZAColor>().Colors(GamePref.sInstance.CurrentLevel);
                transform.Find("912").GetComponent<ZAColor>().Colors(GamePref.sInstance.CurrentLevel);
                break;
            case "11":
                transform.Find("99").GetComponent<ZAColor>().Colors(GamePref.sInstance.CurrentLevel);
                transform.Find("912").GetComponent<ZAColor>().Colors(GamePref.sInstance.CurrentLevel);
                transform.Find("913").GetComponent<ZAColor>().Colors(GamePref.sInstance.CurrentLevel);
                transform.Find("914").GetComponent<ZAColor>().Colors(GamePref.sInstance.CurrentLevel);
                break;
            case "13":
                transform.Find("99").GetComponent<ZAColor>().Colors(GamePref.sInstance.CurrentLevel);
                transform.Find("912").GetComponent<ZAColor>().Colors(GamePref.sInstance.CurrentLevel);
                transform.Find("913").GetComponent<ZAColor>().Colors(GamePref.sInstance.CurrentLevel);
                break;
            case "20":
                transform.Find("99").GetComponent<ZAColor>().Colors(GamePref.sInstance.CurrentLevel);
                transform.Find("912").GetComponent<ZAColor>().Colors(GamePref.sInstance.CurrentLevel);
                break;
            case "21":
                transform.Find("99").GetComponent<ZAColor>().Colors(GamePref.sInstance.CurrentLevel);
                transform.Find("912").GetComponent<ZAColor>().Colors(GamePref.sInstance.CurrentLevel);
                break;
            case "22":
                transform.Find("99").GetComponent<ZAColor>().Colors(GamePref.sInstance.CurrentLevel);
                transform.Find("912").GetComponent<ZAColor>().Colors(GamePref.sInstance.CurrentLevel);
                break; 
            case "23":
                transform.Find("99").GetComponent<ZAColor>().Colors(GamePref.sInstance.CurrentLevel);
                transform.Find("912").GetComponent<ZAColor>().Colors(GamePref.sInstance.CurrentLevel);
                transform.Find("913").GetComponent<ZAColor>().Colors(GamePref.sInstance.CurrentLevel);
                transform.Find("914").GetComponent<ZAColor>().Colors(GamePref.sInstance.CurrentLevel);
                break;
            case "24":
                transform.Find("99").GetComponent<ZAColor>().Colors(GamePref.sInstance.CurrentLevel);
                transform.Find("912").GetComponent<ZAColor>().Colors(GamePref.sInstance.CurrentLevel);
                break;
            case "25":
                transform.Find("99").GetComponent<ZAColor>().Colors(GamePref.sInstance.CurrentLevel);
                transform.Find("912").GetComponent<ZAColor>().Colors(GamePref.sInstance.CurrentLevel);
                break;  
            case "26":
                transform.Find("99").GetComponent<ZAColor>().Colors(GamePref.sInstance.CurrentLevel);
                transform.Find("912").GetComponent<ZAColor>().Colors(GamePref.sInstance.CurrentLevel);
                transform.Find("913").GetComponent<ZAColor>().Colors(GamePref.sInstance.CurrentLevel);
                break;
            case "27":
                transform.Find("99").GetComponent<ZAColor>().Colors(GamePref.sInstance.CurrentLevel);
                transform.Find("912").GetComponent<ZAColor>().Colors(GamePref.sInstance.CurrentLevel);
                transform.Find("913").GetComponent<ZAColor>().Colors(GamePref.sInstance.CurrentLevel);
                transform.Find("914").GetComponent<ZAColor>().Colors(GamePref.sInstance.CurrentLevel);
                break;
        }

    }


}
