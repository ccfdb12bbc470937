/*
 * Runs the incoming-missile attack against the player. Each frame, Update waits out a 3-second
 * gap, then randomly picks one of two attacks. The single shot runs through fire_missile,
 * random_range and fire_ins. The fixed volley runs through GuDiFire, which reveals three
 * neighbouring warning icons 0.5 s apart. In both, a missile is taken from GamePool.missile导弹 at
 * the angle of the icon's slot once that icon's animation has played far enough. Both paths share
 * stime3, Fire and fireRan, and the end of either zeroes them so Update starts a new wait. When
 * the player dies or wins, isDonFire is set, or the boss dies, Update hides every icon once and
 * rewinds the volley state.
 */
using UnityEngine;

/// <summary>
/// images and tip are indexed by direction. Slot k, for k from 1 to 7, launches with a z rotation
/// of 45·k degrees, and slot 0 launches at 0 degrees, so the eight slots ring the screen in
/// 45-degree steps. Every pattern below reads indices 0 to 7, so both arrays need at least eight
/// elements. The missile position never depends on the slot, only its rotation does.
/// </summary>
public class missile : MonoBehaviour {
    
    public GameObject missileBtl;
    /// <summary>
    /// 10 means no fixed-volley pattern is chosen, and Update then rolls Random.Range(0, 8), which
    /// gives an integer from 0 to 7 because the upper bound is exclusive. Only the third missile of
    /// a volley puts it back to 10. An interrupted volley leaves it as it is, so the next volley
    /// round reuses the same pattern.
    /// </summary>
    private int GDNum = 10;

    /// <summary>
    /// Only localPosition.z is read from this transform. Every missile is placed at x = 0, y = 0
    /// and 500 units further along z. For example, play at local z = 120 gives a spawn z of 620.
    /// </summary>
    public Transform play;
    public Transform cameras;

  
    /// <summary>
    /// Each element needs an Animator, whose current-state normalizedTime decides when a missile
    /// launches. Each also needs an AudioSource, which MusicKZ音乐控制 fetches and toggles every frame,
    /// so a missing one would throw a NullReferenceException there.
    /// </summary>
    public GameObject[] images;//图片组
    /// <summary>
    /// The tip at slot k is activated, and its Animator bool "OK" set, when slot k launches.
    /// Nothing in this class deactivates these objects or clears "OK" again.
    /// </summary>
    public GameObject[] tip;//提示组

    //UI提示随机显示 第一条導彈出現
    bool missnum1 = true;
    //UI提示随机显示 第二条導彈出現
    bool missnum2 = true;
    //UI提示随机显示 第三条導彈出現
    bool missnum3 = true;

    /// <summary>
    /// UILook1 to UILook3 each gate one activation and Play("warn") of the first, second and third
    /// icon of a volley, at 0.5, 1 and 1.5 s of stime1, so the animation is not restarted every
    /// frame. missnum1 to missnum3 gate the matching launches the same way. All six flags go back
    /// to true together in every reset block, and the flags follow reveal order, not slot number.
    /// </summary>
    bool UILook1 = true;//UI提示随机显示 第一条出現
    bool UILook2 = true;//UI提示随机显示 第二条出現
    bool UILook3 = true;//UI提示随机显示 第三条出現

   
    
    
    int i = 9;//选择提示的数

    /// <summary>
    /// random_range sets this to true when it picks a rannumber, and fire_ins clears it after
    /// spawning. One pick therefore yields one missile, even though fire_ins is called every frame
    /// until the icon reaches half of its animation.
    /// </summary>
    bool ranfire = true;//如果导弹开始发射了就为false
    /// <summary>
    /// True at start and after each finished single shot. The next fire_missile call zeroes stime
    /// and clears this flag, which starts the 2-second wait before the following shot.
    /// </summary>
    bool zerotime = true;//进行时间归零的判断
    /// <summary>
    /// 9 means no single-shot slot is picked. random_range replaces it with a value from 0 to 7,
    /// and fire_ins puts it back to 9 once the shot's icon has been hidden.
    /// </summary>
    int rannumber = 9;//提示號
    //以下是fire导弹用到的参数
    private int status;
    /// <summary>
    /// True from the moment stime3 reaches 3 until an attack finishes. While it is true stime3 is
    /// frozen, so it stays at 3 or more and Update keeps calling the chosen attack every frame.
    /// </summary>
    private bool Fire = false;
    /// <summary>
    /// Seconds waited since the last attack finished. Both attack paths zero it on completion,
    /// which restarts the 3-second gap.
    /// </summary>
    private float stime3 = 0f;
    /// <summary>
    /// 0 means no attack type is chosen yet. Update rolls 1 (single shot) or 2 (fixed volley),
    /// since Random.Range(1, 3) excludes 3. Both paths reset it to 0 on completion, so every round
    /// rolls again.
    /// </summary>
    private int fireRan = 0;

    /// <summary>
    /// GuDiFire sets this when a volley's third missile launches while boss3_move.MissKZ is true.
    /// This class never sets it back to false.
    /// </summary>
    internal bool Boss3_KGFireOver;
    public GameObject[] daodanxian;
    private int count关闭所有的提示;
    /// <summary>
    /// One-shot guard for the hide-and-rewind blocks in Update. While it is 0, the next such block
    /// runs and then sets it to 1, so icons are hidden once per interruption rather than every
    /// frame. The volley branch writes 0 on every frame it runs, which re-arms the guard.
    /// </summary>
    private int count关闭固定导弹提示;
    /// <summary>
    /// Seconds since the current volley started revealing icons. The 0.5, 1 and 1.5 s thresholds in
    /// GuDiFire compare against it, and every rewind sets it back to 0.
    /// </summary>
    private float stime1;
    /// <summary>
    /// Cool-down counter that GuDiFire advances only after all three volley missiles are out. At 3
    /// s it rewinds the volley state so the next volley can start.
    /// </summary>
    private float stime2;
    private int zx;
    private bool launch;

    // Use this for initialization
    void Start () {
      
	}
	/// <summary>
	/// Runs the attack state machine once per frame. The first branch covers IsOneFilm false with
	/// the boss alive. With IsOneFilm false and da_bossdead true, neither branch runs and no attack
	/// state changes; only the audio toggle at the end still runs.
	/// </summary>
	void Update() {
        if (!GamePref.sInstance.IsOneFilm && !gameObject.GetComponent<PlayerController3D>().da_bossdead)//关闭定光门时导弹安装下列规则开启
        {
            // While boss3_move.MissKZ is true, this method starts no attack, advances no timer and
            // leaves the icons as they are.
            if (boss3_move.MissKZ == false)
            {
                if (PlayerController3D.YesWinGame == false && PlayerPengZhuang.hp > 0)
                {
                    count关闭所有的提示 = 0;//当要开始发射导弹时,count关闭所有的提示要归零.下次将导弹提示关闭.
                    // The wait timer runs only between attacks. Fire freezes it once an attack is
                    // under way.
                    if (Fire == false)
                    {
                        stime3 += Time.deltaTime;
                    }
                    // At 60 fps, stime3 reaches 3 after about 180 frames. From then on this branch
                    // runs on every frame until the attack in progress sets stime3 back to 0.
                    if (stime3 >= 3f)
                    {
                        Fire = true;
                        // The type is rolled once per round and kept until an attack resets it to
                        // 0, so a round does not switch type partway through.
                        if (fireRan == 0)
                        {
                            fireRan = Random.Range(1, 3);
                        }
                        if (fireRan == 1)
                        {
                            fire_missile();
                        }
                        else if (fireRan == 2)
                        {
                            // The fixed volley runs only while isDonFire is false; otherwise this
                            // round falls back to a single shot below.
                            if (PlayerPengZhuang.isDonFire == false)
                            {
                                // Re-arms the hide guard on each volley frame, so that any later
                                // interruption clears this volley's icons.
                                count关闭固定导弹提示 = 0;
                                if (GDNum == 10)
                                {
                                    // Each pattern from 0 to 7 picks three neighbouring slots and
                                    // a sweep direction. Even patterns step upward through the
                                    // slots and odd patterns step downward. For example, 2 fires
                                    // slots 3, 4, 5 (135°, 180°, 225°) and 3 fires slots 5, 4, 3.
                                    GDNum = Random.Range(0, 8);
                                }

                                GuDiFire(GDNum);//发射固定导弹
                                
                                
                            }
                            else if (PlayerPengZhuang.isDonFire == true)
                            {
                                // With isDonFire true, a round that rolled the volley type fires a
                                // single shot instead. It gets the same reset of stime3, Fire and
                                // fireRan when fire_ins finishes.
                                fire_missile();


                                if (count关闭固定导弹提示 == 0)//如果被炸,关闭固定导弹提示. 
                                {
                                    Debug.Log("我关闭了导弹系统4");
                                    // Hides every slot, ending any volley icons still on screen.
                                    // The missnum and UILook flags go back to true and anew to
                                    // false, so the next volley starts over with stime1 at 0.
                                    // GDNum is not touched here.
                                    for (int j = 0; j < images.Length; j++)
                                    {
                                        images[j].SetActive(false);
                                    }

                                    count关闭固定导弹提示 = 1;

                                    stime1 = 0f;
                                    stime2 = 0f;
                                    anew = false;
                                    missnum1 = true;
                                    missnum2 = true;
                                    missnum3 = true;


                                    UILook1 = true;
                                    UILook2 = true;
                                    UILook3 = true;
                                }
                            }

                        }

                       
                    }
                    else
                    {

                        // Runs while stime3 is still counting toward 3 seconds. It hides any icons
                        // left from an interrupted volley, once per interruption, before the next
                        // round can start. A volley that finished (anew) is left to the 3-second
                        // cool-down in GuDiFire.
                        if (count关闭固定导弹提示 == 0 && anew == false)//如果被炸,关闭固定导弹提示. 
                        {
                            Debug.Log("我关闭了导弹系统3");
                            for (int j = 0; j < images.Length; j++)
                            {
                                images[j].SetActive(false);
                            }

                            count关闭固定导弹提示 = 1;

                            stime1 = 0f;
                            stime2 = 0f;
                            anew = false;
                            missnum1 = true;
                            missnum2 = true;
                            missnum3 = true;


                            UILook1 = true;
                            UILook2 = true;
                            UILook3 = true;
                        }

                    }


                }

                else if (PlayerPengZhuang.hp <= 0 || PlayerController3D.YesWinGame == true)
                {
                    // The player is out of health or the game is won. The icons are hidden once,
                    // and count关闭固定导弹提示 then stays 1, so this block stays idle until a volley
                    // frame sets it to 0 again.
                    if (count关闭固定导弹提示 == 0)//如果被炸,关闭固定导弹提示. 
                    {
                        Debug.Log("我关闭了导弹系统2");
                        for (int j = 0; j < images.Length; j++)
                        {
                            images[j].SetActive(false);
                        }

                        count关闭固定导弹提示 = 1;

                        stime1 = 0f;
                        stime2 = 0f;
                        anew = false;
                        missnum1 = true;
                        missnum2 = true;
                        missnum3 = true;


                        UILook1 = true;
                        UILook2 = true;
                        UILook3 = true;
                    }
                }


            }

        }

        else if (GamePref.sInstance.IsOneFilm)//关闭定光门时导弹安装下列规则开启
        {
            // With IsOneFilm true, no attack is ever started from this method. Only the cleanup on
            // boss death runs.
            if (gameObject.GetComponent<PlayerController3D>().da_bossdead == true)
            {
                if (count关闭固定导弹提示 == 0)//如果被炸,关闭固定导弹提示. 
                {
                    Debug.Log("我关闭了导弹系统1");
                    for (int j = 0; j < images.Length; j++)
                    {
                        images[j].SetActive(false);
                    }

                    count关闭固定导弹提示 = 1;

                    stime1 = 0f;
                    stime2 = 0f;
                    anew = false;
                    missnum1 = true;
                    missnum2 = true;
                    missnum3 = true;


                    UILook1 = true;
                    UILook2 = true;
                    UILook3 = true;
                }
            }
        }

        // Called on every frame whatever branch ran, so a change to IsMusicPlay takes effect on
        // the next frame.
        MusicKZ音乐控制();

	}

    /// <summary>
    /// //发射固定导弹
    /// </summary>
    /// <param name="num"></param>
    public void GuDiFire(int num)
    {
        // Completion cool-down. After the third missile sets anew, this block counts 3 more
        // seconds of GuDiFire calls, then rewinds the volley so the pattern code below runs again
        // in the same call. Update calls GuDiFire only on a volley round, so this count runs only
        // after Update has waited its own 3 seconds and rolled the volley type again.
        if (anew == true)
        {
            if (missnum1 == false && missnum2 == false && missnum3 == false)
            {
                stime2 += Time.deltaTime;//指导弹将要投射的秒数变量
                if (stime2 >= 3f)
                {
                    stime1 = 0f;
                    stime2 = 0f;//3秒的时候对该变量归零.
                    anew = false;//对anew归false
                    missnum1 = true;
                    missnum2 = true;
                    missnum3 = true;

                    UILook1 = true;
                    UILook2 = true;
                    UILook3 = true;
                }
            }
        }

        // Pattern 0 reveals slots 1, 2, 3 in that order. Each pattern block goes through the same
        // stages: reveal icons on the stime1 schedule, read their animator states, and launch each
        // one when its normalizedTime reaches 0.8. The blocks test num separately, so a value
        // outside 0 to 7 runs only the cool-down above.
        if (num == 0)//导弹图标001
        {

            // When anew is true, the volley is spent and waiting for the cool-down above, so no
            // icon or missile activity happens in this call.
            if (anew == false)
            {
                // stime1 grows only on frames when GuDiFire is called. At 60 fps, the first icon
                // appears around frame 30, the second around 60 and the third around 90.
                stime1 += Time.deltaTime;//时间变量
                

                #region time
                // Each reveal happens once, because its UILook flag is cleared in the same step.
                // Activation comes before Play so that the animator starts "warn" on an active
                // object.
                if (stime1 >= 0.5 && UILook1 == true)
                {
                    images[1].SetActive(true);
                    images[1].GetComponent<Animator>().Play("warn");
                    UILook1 = false;
                }
                if (stime1 >= 1f && UILook2 == true)
                {
                    images[2].SetActive(true);
                    images[2].GetComponent<Animator>().Play("warn");
                    UILook2 = false;
                }
                if (stime1 >= 1.5f && UILook3 == true)
                {
                    images[3].SetActive(true);
                    images[3].GetComponent<Animator>().Play("warn");
                    UILook3 = false;
                }
                #endregion

                #region anim
                // normalizedTime is the fraction of the current animator state played so far and
                // keeps growing past 1 if the state loops. The launch checks below fire at 0.8 of
                // it.
                AnimatorStateInfo info1 = images[1].GetComponent<Animator>().GetCurrentAnimatorStateInfo(0);
                AnimatorStateInfo info2 = images[2].GetComponent<Animator>().GetCurrentAnimatorStateInfo(0);
                AnimatorStateInfo info3 = images[3].GetComponent<Animator>().GetCurrentAnimatorStateInfo(0);
                #endregion

                #region 提示图标001的导弹
                // The first launch spawns a missile at 45°, hides the icon and shows its tip.
                // missnum1 keeps this to one missile, even though normalizedTime stays at 0.8 or
                // more on later frames.
                if (info1.normalizedTime >= 0.8f)
                {
                    if (missnum1 == true)
                    {

                        GameObject instance = GamePool.missile导弹(this);
                        // Every missile in both paths uses this same position. Only the z rotation
                        // differs per slot.
                        instance.transform.position = new Vector3(0, 0, this.play.transform.localPosition.z + 500);
                        instance.transform.rotation = Quaternion.Euler(0, 180, 45);
                        images[1].SetActive(false);
                        tip[1].SetActive(true);
                        tip[1].GetComponent<Animator>().SetBool("OK", true);
                        missnum1 = false;
                    }

                }

                #endregion

                #region 提示图标002的导弹
                // The second launch works like the first, with slot 2 at 90°.
                if (info2.normalizedTime >= 0.8f)
                {
                    if (missnum2 == true)
                    {
                        GameObject instance = GamePool.missile导弹(this);
                        instance.transform.position = new Vector3(0, 0, this.play.transform.localPosition.z + 500);
                        instance.transform.rotation = Quaternion.Euler(0, 180, 90);
                        images[2].SetActive(false);
                        tip[2].SetActive(true);
                        tip[2].GetComponent<Animator>().SetBool("OK", true);
                        missnum2 = false;
                    }

                }
                #endregion

                #region 提示图标003的导弹
                // The third launch closes the volley. anew starts the cool-down, and stime3, Fire,
                // fireRan and GDNum go back to their idle values, so Update waits 3 s and then
                // rolls both the type and the pattern again.
                if (info3.normalizedTime >= 0.8f)
                {
                    if (missnum3 == true)
                    {

                        GameObject instance = GamePool.missile导弹(this);
                        instance.transform.position = new Vector3(0, 0, this.play.transform.localPosition.z + 500);
                        instance.transform.rotation = Quaternion.Euler(0, 180, 135);
                        missnum3 = false;
                        images[3].SetActive(false);
                        tip[3].SetActive(true);
                        tip[3].GetComponent<Animator>().SetBool("OK", true);
                        anew = true;
                        stime3 = 0f;
                        Fire = false;
                        fireRan = 0;
                        GDNum = 10;
                        // This is the only place Boss3_KGFireOver is set, and only if MissKZ is
                        // true at the moment the third missile launches.
                        if (boss3_move.MissKZ == true)
                        {
                            Boss3_KGFireOver = true;
                        }


                    }
                }
                #endregion
            }
        }

        

        // Pattern 1 mirrors pattern 0, revealing slots 3, 2, 1, so the sweep runs from 135° down
        // to 45°. Here UILook1 and missnum1 belong to slot 3, because the flags follow reveal
        // order.
        if (num == 1)
        {
            if (anew == false)
            {
                stime1 += Time.deltaTime;//时间变量

                #region time
                if (stime1 >= 0.5 && UILook1 == true)
                {
                    images[3].SetActive(true);
                    images[3].GetComponent<Animator>().Play("warn");
                    UILook1 = false;
                }
                if (stime1 >= 1f && UILook2 == true)
                {
                    images[2].SetActive(true);
                    images[2].GetComponent<Animator>().Play("warn");
                    UILook2 = false;
                }
                if (stime1 >= 1.5f && UILook3 == true)
                {
                    images[1].SetActive(true);
                    images[1].GetComponent<Animator>().Play("warn");
                    UILook3 = false;
                }
                #endregion

                #region anim
                AnimatorStateInfo info1 = images[3].GetComponent<Animator>().GetCurrentAnimatorStateInfo(0);
                AnimatorStateInfo info2 = images[2].GetComponent<Animator>().GetCurrentAnimatorStateInfo(0);
                AnimatorStateInfo info3 = images[1].GetComponent<Animator>().GetCurrentAnimatorStateInfo(0);
                #endregion

                #region 提示图标003的导弹
                // The first launch of pattern 1 is slot 3, at 135°.
                if (info1.normalizedTime >= 0.8f)
                {
                    if (missnum1 == true)
                    {

                        GameObject instance = GamePool.missile导弹(this);
                        instance.transform.position = new Vector3(0, 0, this.play.transform.localPosition.z + 500);
                        instance.transform.rotation = Quaternion.Euler(0, 180, 135);
                        images[3].SetActive(false);
                        tip[3].SetActive(true);
                        tip[3].GetComponent<Animator>().SetBool("OK", true);
                        missnum1 = false;
                    }

                }

                #endregion

                #region 提示图标002的导弹
                if (info2.normalizedTime >= 0.8f)
                {
                    if (missnum2 == true)
                    {

                        GameObject instance = GamePool.missile导弹(this);
                        instance.transform.position = new Vector3(0, 0, this.play.transform.localPosition.z + 500);
                        instance.transform.rotation = Quaternion.Euler(0, 180, 90);
                        images[2].SetActive(false);
                        tip[2].SetActive(true);
                        tip[2].GetComponent<Animator>().SetBool("OK", true);
                        missnum2 = false;
                    }

                }
                #endregion

                #region 提示图标001的导弹
                // The third launch of pattern 1 is slot 1, and it carries the same end-of-volley
                // reset as every other pattern's third launch.
                if (info3.normalizedTime >= 0.8f)
                {
                    if (missnum3 == true)
                    {

                        GameObject instance = GamePool.missile导弹(this);
                        instance.transform.position = new Vector3(0, 0, this.play.transform.localPosition.z + 500);
                        instance.transform.rotation = Quaternion.Euler(0, 180, 45);
                        missnum3 = false;
                        images[1].SetActive(false);
                        tip[1].SetActive(true);
                        tip[1].GetComponent<Animator>().SetBool("OK", true);
                        anew = true;
                        stime3 = 0f;
                        Fire = false;
                        fireRan = 0;
                        GDNum = 10;
                        if (boss3_move.MissKZ == true)
                        {
                            Boss3_KGFireOver = true;
                        }
                        

                    }
                }
                #endregion
            }
        }

        // Pattern 2 reveals slots 3, 4, 5 (135°, 180°, 225°).
        if (num == 2)
        {
            if (anew == false)
            {
                stime1 += Time.deltaTime;//时间变量

                #region time
                if (stime1 >= 0.5 && UILook1 == true)
                {
                    images[3].SetActive(true);
                    images[3].GetComponent<Animator>().Play("warn");
                    UILook1 = false;
                }
                if (stime1 >= 1f && UILook2 == true)
                {
                    images[4].SetActive(true);
                    images[4].GetComponent<Animator>().Play("warn");
                    UILook2 = false;
                }
                if (stime1 >= 1.5f && UILook3 == true)
                {
                    images[5].SetActive(true);
                    images[5].GetComponent<Animator>().Play("warn");
                    UILook3 = false;
                }
                #endregion

                #region anim
                AnimatorStateInfo info1 = images[3].GetComponent<Animator>().GetCurrentAnimatorStateInfo(0);
                AnimatorStateInfo info2 = images[4].GetComponent<Animator>().GetCurrentAnimatorStateInfo(0);
                AnimatorStateInfo info3 = images[5].GetComponent<Animator>().GetCurrentAnimatorStateInfo(0);
                #endregion

                #region 提示图标003的导弹
                if (info1.normalizedTime >= 0.8f)
                {
                    if (missnum1 == true)
                    {

                        GameObject instance = GamePool.missile导弹(this);
                        instance.transform.position = new Vector3(0, 0, this.play.transform.localPosition.z + 500);
                        instance.transform.rotation = Quaternion.Euler(0, 180, 135);
                        images[3].SetActive(false);
                        tip[3].SetActive(true);
                        tip[3].GetComponent<Animator>().SetBool("OK", true);
                        missnum1 = false;
                    }

                }

                #endregion

                #region 提示图标004的导弹
                if (info2.normalizedTime >= 0.8f)
                {
                    if (missnum2 == true)
                    {

                        GameObject instance = GamePool.missile导弹(this);
                        instance.transform.position = new Vector3(0, 0, this.play.transform.localPosition.z + 500);
                        // A z rotation of 180° is slot 4, directly opposite slot 0.
                        instance.transform.rotation = Quaternion.Euler(0, 180, 180);
                        images[4].SetActive(false);
                        tip[4].SetActive(true);
                        tip[4].GetComponent<Animator>().SetBool("OK", true);
                        missnum2 = false;
                    }

                }
                #endregion

                #region 提示图标005的导弹
                if (info3.normalizedTime >= 0.8f)
                {
                    if (missnum3 == true)
                    {

                        GameObject instance = GamePool.missile导弹(this);
                        instance.transform.position = new Vector3(0, 0, this.play.transform.localPosition.z + 500);
                        instance.transform.rotation = Quaternion.Euler(0, 180, 225);
                        missnum3 = false;
                        images[5].SetActive(false);
                        tip[5].SetActive(true);
                        tip[5].GetComponent<Animator>().SetBool("OK", true);
                        anew = true;
                        stime3 = 0f;
                        Fire = false;
                        fireRan = 0;
                        GDNum = 10;
                        if (boss3_move.MissKZ == true)
                        {
                            Boss3_KGFireOver = true;
                        }

                    }
                }
                #endregion
            }
        }

        // Pattern 3 reveals slots 5, 4, 3, the reverse of pattern 2.
        if (num == 3)
        {
            if (anew == false)
            {
                stime1 += Time.deltaTime;//时间变量

                #region time
                if (stime1 >= 0.5 && UILook1 == true)
                {
                    images[5].SetActive(true);
                    images[5].GetComponent<Animator>().Play("warn");
                    UILook1 = false;
                }
                if (stime1 >= 1f && UILook2 == true)
                {
                    images[4].SetActive(true);
                    images[4].GetComponent<Animator>().Play("warn");
                    UILook2 = false;
                }
                if (stime1 >= 1.5f && UILook3 == true)
                {
                    images[3].SetActive(true);
                    images[3].GetComponent<Animator>().Play("warn");
                    UILook3 = false;
                }
                #endregion

                #region anim
                AnimatorStateInfo info1 = images[5].GetComponent<Animator>().GetCurrentAnimatorStateInfo(0);
                AnimatorStateInfo info2 = images[4].GetComponent<Animator>().GetCurrentAnimatorStateInfo(0);
                AnimatorStateInfo info3 = images[3].GetComponent<Animator>().GetCurrentAnimatorStateInfo(0);
                #endregion

                #region 提示图标005的导弹
                if (info1.normalizedTime >= 0.8f)
                {
                    if (missnum1 == true)
                    {

                        GameObject instance = GamePool.missile导弹(this);
                        instance.transform.position = new Vector3(0, 0, this.play.transform.localPosition.z + 500);
                        instance.transform.rotation = Quaternion.Euler(0, 180, 225);
                        images[5].SetActive(false);
                        tip[5].SetActive(true);
                        tip[5].GetComponent<Animator>().SetBool("OK", true);
                        missnum1 = false;
                    }

                }

                #endregion

                #region 提示图标004的导弹
                if (info2.normalizedTime >= 0.8f)
                {
                    if (missnum2 == true)
                    {

                        GameObject instance = GamePool.missile导弹(this);
                        instance.transform.position = new Vector3(0, 0, this.play.transform.localPosition.z + 500);
                        instance.transform.rotation = Quaternion.Euler(0, 180, 180);
                        images[4].SetActive(false);
                        tip[4].SetActive(true);
                        tip[4].GetComponent<Animator>().SetBool("OK", true);
                        missnum2 = false;
                    }

                }
                #endregion

                #region 提示图标003的导弹
                if (info3.normalizedTime >= 0.8f)
                {
                    if (missnum3 == true)
                    {

                        GameObject instance = GamePool.missile导弹(this);
                        instance.transform.position = new Vector3(0, 0, this.play.transform.localPosition.z + 500);
                        instance.transform.rotation = Quaternion.Euler(0, 180, 135);
                        missnum3 = false;
                        images[3].SetActive(false);
                        tip[3].SetActive(true);
                        tip[3].GetComponent<Animator>().SetBool("OK", true);
                        anew = true;
                        stime3 = 0f;
                        Fire = false;
                        fireRan = 0;
                        GDNum = 10;
                        if (boss3_move.MissKZ == true)
                        {
                            Boss3_KGFireOver = true;
                        }

                    }
                }
                #endregion
            }
            
        }

        // Pattern 4 reveals slots 5, 6, 7 (225°, 270°, 315°).
        if (num == 4)
        {
            if (anew == false)
            {
                stime1 += Time.deltaTime;//时间变量

                #region time
                if (stime1 >= 0.5 && UILook1 == true)
                {
                    images[5].SetActive(true);
                    images[5].GetComponent<Animator>().Play("warn");
                    UILook1 = false;
                }
                if (stime1 >= 1f && UILook2 == true)
                {
                    images[6].SetActive(true);
                    images[6].GetComponent<Animator>().Play("warn");
                    UILook2 = false;
                }
                if (stime1 >= 1.5f && UILook3 == true)
                {
                    images[7].SetActive(true);
                    images[7].GetComponent<Animator>().Play("warn");
                    UILook3 = false;
                }
                #endregion

                #region anim
                AnimatorStateInfo info1 = images[5].GetComponent<Animator>().GetCurrentAnimatorStateInfo(0);
                AnimatorStateInfo info2 = images[6].GetComponent<Animator>().GetCurrentAnimatorStateInfo(0);
                AnimatorStateInfo info3 = images[7].GetComponent<Animator>().GetCurrentAnimatorStateInfo(0);
                #endregion

                #region 提示图标005的导弹
                if (info1.normalizedTime >= 0.8f)
                {
                    if (missnum1 == true)
                    {

                        GameObject instance = GamePool.missile导弹(this);
                        instance.transform.position = new Vector3(0, 0, this.play.transform.localPosition.z + 500);
                        instance.transform.rotation = Quaternion.Euler(0, 180, 225);
                        images[5].SetActive(false);
                        tip[5].SetActive(true);
                        tip[5].GetComponent<Animator>().SetBool("OK", true);
                        missnum1 = false;
                    }

                }

                #endregion

                #region 提示图标006的导弹
                if (info2.normalizedTime >= 0.8f)
                {
                    if (missnum2 == true)
                    {

                        GameObject instance = GamePool.missile导弹(this);
                        instance.transform.position = new Vector3(0, 0, this.play.transform.localPosition.z + 500);
                        instance.transform.rotation = Quaternion.Euler(0, 180, 270);
                        images[6].SetActive(false);
                        tip[6].SetActive(true);
                        tip[6].GetComponent<Animator>().SetBool("OK", true);
                        missnum2 = false;
                    }

                }
                #endregion

                #region 提示图标007的导弹
                if (info3.normalizedTime >= 0.8f)
                {
                    if (missnum3 == true)
                    {

                        GameObject instance = GamePool.missile导弹(this);
                        instance.transform.position = new Vector3(0, 0, this.play.transform.localPosition.z + 500);
                        // Slot 7 at 315° is the last slot before the ring wraps back to slot 0.
                        instance.transform.rotation = Quaternion.Euler(0, 180, 315);
                        missnum3 = false;
                        images[7].SetActive(false);
                        tip[7].SetActive(true);
                        tip[7].GetComponent<Animator>().SetBool("OK", true);
                        anew = true;
                        stime3 = 0f;
                        Fire = false;
                        fireRan = 0;
                        GDNum = 10;
                        if (boss3_move.MissKZ == true)
                        {
                            Boss3_KGFireOver = true;
                        }
                    }
                }
                #endregion
            }
        }

        // Pattern 5 reveals slots 7, 6, 5, the reverse of pattern 4.
        if (num == 5)
        {
            if (anew == false)
            {
                stime1 += Time.deltaTime;//时间变量

                #region time
                if (stime1 >= 0.5 && UILook1 == true)
                {
                    images[7].SetActive(true);
                    images[7].GetComponent<Animator>().Play("warn");
                    UILook1 = false;
                }
                if (stime1 >= 1f && UILook2 == true)
                {
                    images[6].SetActive(true);
                    images[6].GetComponent<Animator>().Play("warn");
                    UILook2 = false;
                }
                if (stime1 >= 1.5f && UILook3 == true)
                {
                    images[5].SetActive(true);
                    images[5].GetComponent<Animator>().Play("warn");
                    UILook3 = false;
                }
                #endregion

                #region anim
                AnimatorStateInfo info1 = images[7].GetComponent<Animator>().GetCurrentAnimatorStateInfo(0);
                AnimatorStateInfo info2 = images[6].GetComponent<Animator>().GetCurrentAnimatorStateInfo(0);
                AnimatorStateInfo info3 = images[5].GetComponent<Animator>().GetCurrentAnimatorStateInfo(0);
                #endregion

                #region 提示图标007的导弹
                if (info1.normalizedTime >= 0.8f)
                {
                    if (missnum1 == true)
                    {

                        GameObject instance = GamePool.missile导弹(this);
                        instance.transform.position = new Vector3(0, 0, this.play.transform.localPosition.z + 500);
                        instance.transform.rotation = Quaternion.Euler(0, 180, 315);
                        images[7].SetActive(false);
                        tip[7].SetActive(true);
                        tip[7].GetComponent<Animator>().SetBool("OK", true);
                        missnum1 = false;
                    }

                }

                #endregion

                #region 提示图标006的导弹
                if (info2.normalizedTime >= 0.8f)
                {
                    if (missnum2 == true)
                    {

                        GameObject instance = GamePool.missile导弹(this);
                        instance.transform.position = new Vector3(0, 0, this.play.transform.localPosition.z + 500);
                        instance.transform.rotation = Quaternion.Euler(0, 180, 270);
                        images[6].SetActive(false);
                        tip[6].SetActive(true);
                        tip[6].GetComponent<Animator>().SetBool("OK", true);
                        missnum2 = false;
                    }

                }
                #endregion

                #region 提示图标005的导弹
                if (info3.normalizedTime >= 0.8f)
                {
                    if (missnum3 == true)
                    {

                        GameObject instance = GamePool.missile导弹(this);
                        instance.transform.position = new Vector3(0, 0, this.play.transform.localPosition.z + 500);
                        instance.transform.rotation = Quaternion.Euler(0, 180, 225);
                        missnum3 = false;
                        images[5].SetActive(false);
                        tip[5].SetActive(true);
                        tip[5].GetComponent<Animator>().SetBool("OK", true);
                        anew = true;
                        stime3 = 0f;
                        Fire = false;
                        fireRan = 0;
                        GDNum = 10;
                        if (boss3_move.MissKZ == true)
                        {
                            Boss3_KGFireOver = true;
                        }
                    }
                }
                #endregion
            }
        }
        // Pattern 6 wraps around the ring, revealing slots 7, 0, 1 (315°, 0°, 45°). Slot 0 uses a
        // rotation of 0, not 360.
        if (num == 6)
        {
            if (anew == false)
            {
                stime1 += Time.deltaTime;//时间变量

                #region time
                if (stime1 >= 0.5 && UILook1 == true)
                {
                    images[7].SetActive(true);
                    images[7].GetComponent<Animator>().Play("warn");
                    UILook1 = false;
                }
                if (stime1 >= 1f && UILook2 == true)
                {
                    images[0].SetActive(true);
                    images[0].GetComponent<Animator>().Play("warn");
                    UILook2 = false;
                }
                if (stime1 >= 1.5f && UILook3 == true)
                {
                    images[1].SetActive(true);
                    images[1].GetComponent<Animator>().Play("warn");
                    UILook3 = false;
                }
                #endregion

                #region anim
                AnimatorStateInfo info1 = images[7].GetComponent<Animator>().GetCurrentAnimatorStateInfo(0);
                AnimatorStateInfo info2 = images[0].GetComponent<Animator>().GetCurrentAnimatorStateInfo(0);
                AnimatorStateInfo info3 = images[1].GetComponent<Animator>().GetCurrentAnimatorStateInfo(0);
                #endregion

                #region 提示图标007的导弹
                if (info1.normalizedTime >= 0.8f)
                {
                    if (missnum1 == true)
                    {

                        GameObject instance = GamePool.missile导弹(this);
                        instance.transform.position = new Vector3(0, 0, this.play.transform.localPosition.z + 500);
                        instance.transform.rotation = Quaternion.Euler(0, 180, 315);
                        images[7].SetActive(false);
                        tip[7].SetActive(true);
                        tip[7].GetComponent<Animator>().SetBool("OK", true);
                        missnum1 = false;
                    }

                }

                #endregion

                #region 提示图标008的导弹
                if (info2.normalizedTime >= 0.8f)
                {
                    if (missnum2 == true)
                    {

                        GameObject instance = GamePool.missile导弹(this);
                        instance.transform.position = new Vector3(0, 0, this.play.transform.localPosition.z + 500);
                        // Slot 0 is the only slot whose rotation is 0, which means its missile has
                        // no z tilt.
                        instance.transform.rotation = Quaternion.Euler(0, 180, 0);
                        images[0].SetActive(false);
                        tip[0].SetActive(true);
                        tip[0].GetComponent<Animator>().SetBool("OK", true);
                        missnum2 = false;
                    }

                }
                #endregion

                #region 提示图标001的导弹
                if (info3.normalizedTime >= 0.8f)
                {
                    if (missnum3 == true)
                    {

                        GameObject instance = GamePool.missile导弹(this);
                        instance.transform.position = new Vector3(0, 0, this.play.transform.localPosition.z + 500);
                        instance.transform.rotation = Quaternion.Euler(0, 180, 45);
                        missnum3 = false;
                        images[1].SetActive(false);
                        tip[1].SetActive(true);
                        tip[1].GetComponent<Animator>().SetBool("OK", true);

                        anew = true;
                        stime3 = 0f;
                        Fire = false;
                        fireRan = 0;
                        GDNum = 10;
                        if (boss3_move.MissKZ == true)
                        {
                            Boss3_KGFireOver = true;
                        }
                    }
                }
                #endregion
            }
        }
        // Pattern 7 reveals slots 1, 0, 7, the reverse of pattern 6.
        if (num == 7)
        {
            if (anew == false)
            {
                stime1 += Time.deltaTime;//时间变量

                #region time
                if (stime1 >= 0.5 && UILook1 == true)
                {
                    images[1].SetActive(true);
                    images[1].GetComponent<Animator>().Play("warn");
                    UILook1 = false;
                }
                if (stime1 >= 1f && UILook2 == true)
                {
                    images[0].SetActive(true);
                    images[0].GetComponent<Animator>().Play("warn");
                    UILook2 = false;
                }
                if (stime1 >= 1.5f && UILook3 == true)
                {
                    images[7].SetActive(true);
                    images[7].GetComponent<Animator>().Play("warn");
                    UILook3 = false;
                }
                #endregion

                #region anim
                AnimatorStateInfo info1 = images[1].GetComponent<Animator>().GetCurrentAnimatorStateInfo(0);
                AnimatorStateInfo info2 = images[0].GetComponent<Animator>().GetCurrentAnimatorStateInfo(0);
                AnimatorStateInfo info3 = images[7].GetComponent<Animator>().GetCurrentAnimatorStateInfo(0);
                #endregion

                #region 提示图标001的导弹
                if (info1.normalizedTime >= 0.8f)
                {
                    if (missnum1 == true)
                    {

                        GameObject instance = GamePool.missile导弹(this);
                        instance.transform.position = new Vector3(0, 0, this.play.transform.localPosition.z + 500);
                        instance.transform.rotation = Quaternion.Euler(0, 180, 45);
                        images[1].SetActive(false);
                        tip[1].SetActive(true);
                        tip[1].GetComponent<Animator>().SetBool("OK", true);
                        missnum1 = false;
                    }

                }

                #endregion

                #region 提示图标008的导弹
                if (info2.normalizedTime >= 0.8f)
                {
                    if (missnum2 == true)
                    {

                        GameObject instance = GamePool.missile导弹(this);
                        instance.transform.position = new Vector3(0, 0, this.play.transform.localPosition.z + 500);
                        instance.transform.rotation = Quaternion.Euler(0, 180, 0);
                        images[0].SetActive(false);
                        tip[0].SetActive(true);
                        tip[0].GetComponent<Animator>().SetBool("OK", true);
                        missnum2 = false;
                    }

                }
                #endregion

                #region 提示图标007的导弹
                if (info3.normalizedTime >= 0.8f)
                {
                    if (missnum3 == true)
                    {

                        GameObject instance = GamePool.missile导弹(this);
                        instance.transform.position = new Vector3(0, 0, this.play.transform.localPosition.z + 500);
                        instance.transform.rotation = Quaternion.Euler(0, 180, 315);
                        missnum3 = false;
                        images[7].SetActive(false);
                        tip[7].SetActive(true);
                        tip[7].GetComponent<Animator>().SetBool("OK", true);
                        anew = true;
                        stime3 = 0f;
                        Fire = false;
                        fireRan = 0;
                        GDNum = 10;
                        if (boss3_move.MissKZ == true)
                        {
                            Boss3_KGFireOver = true;
                        }
                    }
                }
                #endregion
            }
        }

    }

    
    /// <summary>
    /// Single-shot timer advanced by fire_missile. random_range, and through it fire_ins, run only
    /// once this reaches 2 s.
    /// </summary>
    private float stime;
    /// <summary>
    /// 根据音乐开关决定是否放出提示声音.
    /// </summary>
    private void MusicKZ音乐控制()
    {
        // Applies the music setting to every slot's AudioSource each frame. The audio of tip
        // objects is not touched here.
        if (GamePref.sInstance.IsMusicPlay == true)
        {
            for (int i = 0; i < images.Length; i++)
            {
                images[i].GetComponent<AudioSource>().enabled = true;
            }
        }
        else
        {
            for (int i = 0; i < images.Length; i++)
            {
                images[i].GetComponent<AudioSource>().enabled = false;
            }
        }
    }

    /// <summary>
    /// Set when a volley's third missile launches. It blocks the pattern code in GuDiFire and the
    /// hide block in Update's waiting branch until GuDiFire's 3-second cool-down clears it. Every
    /// rewind block in Update also clears it.
    /// </summary>
    private bool anew = false;//判断是否又完成了三发导弹.
    /// <summary>
    /// 这个是随机选择一个进行发射.分8种方式.
    /// </summary>
    private void random_range()
    {
        // Works in two phases. The first call with rannumber 9 only picks a slot from 0 to 7 and
        // arms ranfire. Later calls hand that slot to fire_ins until fire_ins sets rannumber back
        // to 9.
        if (rannumber != 9)
        {
          
            fire_ins(rannumber);

        }
        else if (rannumber == 9)
        {
            rannumber = Random.Range(0, 8);
            ranfire = true;
        }
    }
    /// <summary>
    /// 改方法判断时间
    /// </summary>
    private void fire_missile()
    {
        // The check runs before the timer update. After a shot finishes, zerotime is true and
        // stime is still 2 or more, so the next call lets random_range pick the next slot and only
        // then zeroes stime. That slot fires once stime reaches 2 s again. On the very first call
        // stime is 0, so the first pick waits a full 2 s.
        if (stime >= 2f)
        {
            random_range();
        }
        if (zerotime == true)
        {
            stime = 0;
            zerotime = false;
        }
        else
        {
            stime += Time.deltaTime;
        }
    }
    /// <summary>
    /// 这个是具体使用的导弹发射,共有8中方法
    /// </summary>
    /// <param name="num"></param>
    private void fire_ins(int num)
    {
        // Slot k shows images[k]. When its animator passes 0.25 of the current state, it spawns
        // one missile at 45·k degrees. At 0.5 it hides the icon, shows tip[k], and resets
        // rannumber, zerotime, stime3, Fire and fireRan, so Update begins a new 3-second wait.
        switch (num)
        {
            case 0:
                // SetActive(true) repeats on every frame while the shot runs. The animator state
                // read right after it decides both the spawn and the finish.
                images[0].SetActive(true);
                AnimatorStateInfo info = images[0].GetComponent<Animator>().GetCurrentAnimatorStateInfo(0);
                // Spawn at a quarter of the animation and finish at half, so the icon stays up for
                // a further 0.25 of normalized time after launch. ranfire keeps this to one
                // missile while the check stays true.
                if (info.normalizedTime >= 0.25f && ranfire == true)
                {
                    GameObject instance = GamePool.missile导弹(this);
                    instance.transform.position = new Vector3(0, 0, this.play.transform.localPosition.z + 500);
                    instance.transform.rotation = Quaternion.Euler(0, 180, 0);
                    ranfire = false;
                }

                // Finishing does not reset ranfire to true. random_range arms it again with the
                // next pick.
                if (info.normalizedTime >= 0.5f)
                {
                    images[0].SetActive(false);
                    tip[0].SetActive(true);
                    tip[0].GetComponent<Animator>().SetBool("OK", true);
                    rannumber = 9;
                    zerotime = true;
                    stime3 = 0f;
                    Fire = false;
                    fireRan = 0;
                   
                }

                break;

            // Same steps as case 0, with slot 1 at 45°.
            case 1:
                images[1].SetActive(true);
                AnimatorStateInfo info1 = images[1].GetComponent<Animator>().GetCurrentAnimatorStateInfo(0);
                if (info1.normalizedTime >= 0.25f && ranfire == true)
                {
                    GameObject instance = GamePool.missile导弹(this);
                    instance.transform.position = new Vector3(0, 0, this.play.transform.localPosition.z + 500);
                    instance.transform.rotation = Quaternion.Euler(0, 180, 45);
                    ranfire = false;
                }


                if (info1.normalizedTime >= 0.5f)
                {
                    images[1].SetActive(false);
                    tip[1].SetActive(true);
                    tip[1].GetComponent<Animator>().SetBool("OK", true);
                    rannumber = 9;
                    zerotime = true;
                    stime3 = 0f;
                    Fire = false;
                    fireRan = 0;
                }

                break;
            // Same steps, with slot 2 at 90°.
            case 2:
                images[2].SetActive(true);
                AnimatorStateInfo info2 = images[2].GetComponent<Animator>().GetCurrentAnimatorStateInfo(0);
                if (info2.normalizedTime >= 0.25f && ranfire == true)
                {
                    GameObject instance = GamePool.missile导弹(this);
                    instance.transform.position = new Vector3(0, 0, this.play.transform.localPosition.z + 500);
                    instance.transform.rotation = Quaternion.Euler(0, 180, 90);
                    ranfire = false;
                }
                if (info2.normalizedTime >= 0.5f)
                {
                    images[2].SetActive(false);
                    tip[2].SetActive(true);
                    tip[2].GetComponent<Animator>().SetBool("OK", true);
                    rannumber = 9;
                    zerotime = true;
                    stime3 = 0f;
                    Fire = false;
                    fireRan = 0;
                    
                }

                break;
            
            // Same steps, with slot 3 at 135°.
            case 3:
                images[3].SetActive(true);
                AnimatorStateInfo info3 = images[3].GetComponent<Animator>().GetCurrentAnimatorStateInfo(0);
                if (info3.normalizedTime >= 0.25f && ranfire == true)
                {
                    GameObject instance = GamePool.missile导弹(this);
                    instance.transform.position = new Vector3(0, 0, this.play.transform.localPosition.z + 500);
                    instance.transform.rotation = Quaternion.Euler(0, 180, 135);
                    ranfire = false;
                }
                if (info3.normalizedTime >= 0.5f)
                {
                    images[3].SetActive(false);
                    tip[3].SetActive(true);
                    tip[3].GetComponent<Animator>().SetBool("OK", true);
                    rannumber = 9;
                    zerotime = true;
                    stime3 = 0f;
                    Fire = false;
                    fireRan = 0;
                }


                break;
            // Same steps, with slot 4 at 180°.
            case 4:
                images[4].SetActive(true);
                AnimatorStateInfo info4 = images[4].GetComponent<Animator>().GetCurrentAnimatorStateInfo(0);
                if (info4.normalizedTime >= 0.25f && ranfire == true)
                {
                    GameObject instance = GamePool.missile导弹(this);
                    instance.transform.position = new Vector3(0, 0, this.play.transform.localPosition.z + 500);
                    instance.transform.rotation = Quaternion.Euler(0, 180, 180);
                    ranfire = false;
                }
                if (info4.normalizedTime >= 0.5f)
                {
                    images[4].SetActive(false);
                    tip[4].SetActive(true);
                    tip[4].GetComponent<Animator>().SetBool("OK", true);
                    rannumber = 9;
                    zerotime = true;
                    stime3 = 0f;
                    Fire = false;
                    fireRan = 0;
                    
                }

                break;
            // Same steps, with slot 5 at 225°.
            case 5:
                images[5].SetActive(true);
                AnimatorStateInfo info5 = images[5].GetComponent<Animator>().GetCurrentAnimatorStateInfo(0);
                if (info5.normalizedTime >= 0.25f && ranfire == true)
                {
                    GameObject instance = GamePool.missile导弹(this);
                    instance.transform.position = new Vector3(0, 0, this.play.transform.localPosition.z + 500);
                    instance.transform.rotation = Quaternion.Euler(0, 180, 225);
                    ranfire = false;
                }
                if (info5.normalizedTime >= 0.5f)
                {
                    images[5].SetActive(false);
                    tip[5].SetActive(true);
                    tip[5].GetComponent<Animator>().SetBool("OK", true);
                    rannumber = 9;
                    zerotime = true;
                    stime3 = 0f;
                    Fire = false;
                    fireRan = 0;
                }

                break;
            // Same steps, with slot 6 at 270°.
            case 6:
                images[6].SetActive(true);
                AnimatorStateInfo info6 = images[6].GetComponent<Animator>().GetCurrentAnimatorStateInfo(0);
                if (info6.normalizedTime >= 0.25f && ranfire == true)
                {
                    GameObject instance = GamePool.missile导弹(this);
                    instance.transform.position = new Vector3(0, 0, this.play.transform.localPosition.z + 500);
                    instance.transform.rotation = Quaternion.Euler(0, 180, 270);
                    ranfire = false;
                }
                if (info6.normalizedTime >= 0.5f)
                {
                    images[6].SetActive(false);
                    tip[6].SetActive(true);
                    tip[6].GetComponent<Animator>().SetBool("OK", true);
                    rannumber = 9;
                    zerotime = true;
                    stime3 = 0f;
                    Fire = false;
                    fireRan = 0;
                }

                break;
            // Same steps, with slot 7 at 315°, the last slot before the ring returns to slot 0.
            case 7:
                images[7].SetActive(true);
                AnimatorStateInfo info7 = images[7].GetComponent<Animator>().GetCurrentAnimatorStateInfo(0);
                if (info7.normalizedTime >= 0.25f && ranfire == true)
                {
                    GameObject instance = GamePool.missile导弹(this);
                    instance.transform.position = new Vector3(0, 0, this.play.transform.localPosition.z + 500);
                    instance.transform.rotation = Quaternion.Euler(0, 180, 315);
                    ranfire = false;
                }
                if (info7.normalizedTime >= 0.5f)
                {
                    images[7].SetActive(false);
                    tip[7].SetActive(true);
                    tip[7].GetComponent<Animator>().SetBool("OK", true);
                    rannumber = 9;
                    zerotime = true;
                    stime3 = 0f;
                    Fire = false;
                    fireRan = 0;
                }

                break;
            // 9 is the idle value of rannumber. random_range never passes it here, and nothing
            // happens for it anyway.
            case 9:
                break;
            // random_range stores only values from 0 to 7 or 9 in rannumber, so this case is not
            // reached through it.
            default:
                break;
        }




    }
}
