/*
 * Spawns bullet prefabs on a timer. FixedUpdate calls BtlSpeed, which waits
 * PlayInformation.BtlFrequency seconds (never less than 0.1) and then picks a prefab by
 * Btl_Speed_Level in bands of ten. The class also holds two other firing schemes driven by the
 * same PlayInformation values: BthNum with BthIns, and BtlFire. Most spawns, including every one
 * from BtlSpeed and BtlFire, are placed at the prefab's own position and rotation rather than at
 * this object's.
 */
using UnityEngine;

public class cs : MonoBehaviour
{
    //子弹的次数
    [Header("子弹的等级攻速,通过传入修改,现暂定不能低于0.02")]
    public double BthSpeed = 0.2f;//数值限定：不能低于0.02s
                                 //表示表示每0.2s发射一颗子弹大于0.02s就是每秒小于50颗子弹
    //每秒子弹数
    double UTime;
    //每秒多少帧
    double Uzhen;
    [Header("每秒多少颗子弹")]
    public double SBth;
    [Header("每帧多少子弹")]
    public double insBth;
    [Header("子弹的预制体")]
    public GameObject[] Buttle;
    /// <summary>
    /// Frame time accumulated by BthIns toward Frequency.
    /// </summary>
    float Stime;
    /// <summary>
    /// Fraction of a bullet added per 0.04 s window in BthNum.
    /// </summary>
    double Remainder;
    /// <summary>
    /// Running fraction of an extra bullet. Each whole unit raises ButtleNum.
    /// </summary>
    double Buttle_REM;
    float S2time;
    /// <summary>
    /// Time accumulated by BtlFire toward the next shot.
    /// </summary>
    double Xtime;
    /// <summary>
    /// Shot counter in BtlFire. It decides when the heavier prefab replaces the basic one and is
    /// shared across all level bands.
    /// </summary>
    int frequency;
    double X2time;
    /// <summary>
    /// Bullet count passed to BthIns, reset to 1 after each spawn.
    /// </summary>
    int ButtleNum = 1;
    [Header("子弹的发射频率")]
    public double Frequency = 0.4;//表示0.4s发射一次
    //子弹发射速度——加速
    public double InsSpeed = 0.2;
    public double InsSpeed2 = 0.2;
    /// <summary>
    /// Interval used by BtlSpeed, floored at 0.1 s.
    /// </summary>
    double frequency2;
    void FixedUpdate()
    {
        //第二版子弹发射事件
        BtlSpeed();
    }


    /// <summary>
    /// 这个是第一版子弹的发射方式
    /// </summary>
    void BthNum()
    {
        

        //每秒子弹数
        UTime = Time.deltaTime;
        //每秒多少帧
        Uzhen = 1 / UTime;
        // Worked example: a step of 0.02 s gives 50 frames per second. With BthSpeed 0.2 that is 5
        // bullets per second, 10 frames per bullet and a Remainder of 0.1. These lines use
        // BthSpeed before it is refreshed below, so a new speed takes effect on the next call.
        SBth = 1 / BthSpeed;
        insBth = Uzhen / SBth;
        BthSpeed = PlayInformation.Btl_Speed;
        // Speeds at or below 0.002 are raised to 0.002.
        if (BthSpeed <= 0.002)
        {
            BthSpeed = 0.002;
        }
        else
        {
            BthSpeed = PlayInformation.Btl_Speed;
        }
        //int 这里求出每帧的子弹数量
        Remainder = 1.00d / insBth;//获得余数下面是循环体
        S2time += Time.deltaTime;
        // Once per 0.04 s window, and only when BthSpeed is below 0.2, the remainder accumulates.
        // Each whole unit adds a bullet, and any fraction left after a bullet is dropped to 0. For
        // example, a Remainder of 0.1 needs ten windows to add one bullet.
        if (S2time >= 0.04)
        {
            if (BthSpeed < 0.2)
            {
                Buttle_REM += Remainder;
                while (Buttle_REM >= 1)//表示如果余数到1了就生成一颗子弹，直到步大于1
                {
                    ButtleNum++;
                    //余数
                    Buttle_REM = Buttle_REM - 1;
                    if (Buttle_REM < 1)
                    {
                        Buttle_REM = 0;
                    }
                }
            }
            S2time = 0;

        }
        #region 子弹发射频率
        //子弹发射频率
        Frequency = PlayInformation.BtlFrequency;
        // Intervals at or below 0.1 s are raised to 0.1.
        if (Frequency <= 0.1)
        {
            Frequency = 0.1;
        }
        else
        {
            Frequency = PlayInformation.BtlFrequency;
        }
        #endregion
        BthIns(ButtleNum, Frequency);
    }


    /// <summary>
    /// //子弹生成函数
    /// </summary>
    /// <param name="buttle"></param>
    void BthIns(int buttle, double Frequency)
    {
        Stime += Time.deltaTime;
        if (Stime >= Frequency)
        {
            // Counts above 6 use the sixth prefab, so Buttle needs at least six entries. The count
            // never drops below 1 because ButtleNum starts at 1 and only grows.
            if (buttle >= 6)
            {
                buttle = 6;
            }

            Stime = 0;
            GameObject Bth = Instantiate(Buttle[buttle - 1], transform.position, transform.rotation);
            // The spawn is moved onto the prefab's own position, replacing this object's position
            // used by Instantiate.
            Bth.transform.position = Buttle[buttle - 1].transform.position;
            ButtleNum = 1;
        }
    }



    /// <summary>
    /// //新版弹药生成函数1 等级少　
    /// </summary>
    void BtlFire()
    {

        Xtime += Time.deltaTime;
        // On each interval, the level band chooses a pattern. In levels 3 to 7, frequency values 0
        // to 7 fire Buttle[0] eight times, then at 8 one Buttle[1] fires and the counter resets,
        // giving a cycle of nine shots.
        if (Xtime >= PlayInformation.BtlFrequency)
        {
            Xtime = 0;
            if (PlayInformation.Btl_Speed_Level < 3)//子弹速度等级0~3级
            {
                GameObject Bth = Instantiate(Buttle[0], Buttle[0].transform.position, Buttle[0].transform.rotation);
            }
            else if (PlayInformation.Btl_Speed_Level >= 3 && PlayInformation.Btl_Speed_Level < 8) //子弹速度等级4~7级
            {
                if (frequency < 8)
                {
                    frequency++;
                    GameObject Bth = Instantiate(Buttle[0], Buttle[0].transform.position, Buttle[0].transform.rotation);
                }
                else
                {
                    frequency = 0;
                    GameObject Bth1 = Instantiate(Buttle[1], Buttle[1].transform.position, Buttle[1].transform.rotation);
                }
            }
            else if (PlayInformation.Btl_Speed_Level >= 8 && PlayInformation.Btl_Speed_Level < 15)//子弹速度等级8~14级
            {
                if (frequency < 6)
                {
                    frequency++;
                    GameObject Bth = Instantiate(Buttle[0], Buttle[0].transform.position, Buttle[0].transform.rotation);
                }
                else
                {
                    frequency = 0;
                    GameObject Bth1 = Instantiate(Buttle[1], Buttle[1].transform.position, Buttle[1].transform.rotation);
                }
            }
            else if (PlayInformation.Btl_Speed_Level >= 15 && PlayInformation.Btl_Speed_Level < 18)//子弹速度等级15~17级
            {
                // In this band, the fifth Buttle[0] raises frequency to 5, so the check below also
                // fires Buttle[1] in the same tick, giving two spawns at once.
                if (frequency < 5)
                {
                    GameObject Bth = Instantiate(Buttle[0], Buttle[0].transform.position, Buttle[0].transform.rotation);
                    frequency++;
                }
                if (frequency >= 5)
                {
                    frequency = 0;
                    GameObject Bth1 = Instantiate(Buttle[1], Buttle[1].transform.position, Buttle[1].transform.rotation);
                }
            }
            else if (PlayInformation.Btl_Speed_Level >= 18 && PlayInformation.Btl_Speed_Level < 21)//子弹速度等级18~20级
            {
                if (frequency < 3)
                {
                    frequency++;
                    GameObject Bth = Instantiate(Buttle[0], Buttle[0].transform.position, Buttle[0].transform.rotation);
                }
                else
                {
                    frequency = 0;
                    GameObject Bth1 = Instantiate(Buttle[1], Buttle[1].transform.position, Buttle[1].transform.rotation);
                }
            }
            else if (PlayInformation.Btl_Speed_Level >= 21 && PlayInformation.Btl_Speed_Level < 25)//子弹速度等级21~24级
            {
                if (frequency < 1)
                {
                    frequency++;
                    GameObject Bth = Instantiate(Buttle[0], Buttle[0].transform.position, Buttle[0].transform.rotation);
                }
                else
                {
                    frequency = 0;
                    GameObject Bth1 = Instantiate(Buttle[1], Buttle[1].transform.position, Buttle[1].transform.rotation);
                }
            }
            else if (PlayInformation.Btl_Speed_Level >= 25 && PlayInformation.Btl_Speed_Level < 27)//子弹速度等级25~26级
            {
                // Levels 25 and 26 always fire Buttle[1] and leave frequency unchanged. Levels
                // above 31 match no band and spawn nothing.
                GameObject Bth1 = Instantiate(Buttle[1], Buttle[1].transform.position, Buttle[1].transform.rotation);
            }
            else if (PlayInformation.Btl_Speed_Level >= 27 && PlayInformation.Btl_Speed_Level <= 31)//子弹速度等级27~31级
            {
                // Four Buttle[1] shots, then one Buttle[2]. This needs at least three prefabs.
                if (frequency < 4)
                {
                    frequency++;
                    GameObject Bth1 = Instantiate(Buttle[1], Buttle[1].transform.position, Buttle[1].transform.rotation);
                }
                else
                {
                    frequency = 0;
                    GameObject Bth2 = Instantiate(Buttle[2], Buttle[2].transform.position, Buttle[2].transform.rotation);
                }
            }
        }
    }

    void BtlSpeed()
    {
        X2time += Time.deltaTime;
        frequency2 = PlayInformation.BtlFrequency;
        if (frequency2 <= 0.1)
        {
            frequency2 = 0.1;
        }
        // The timer resets to zero rather than subtracting the interval, so any overshoot is
        // dropped.
        if (X2time >= frequency2)
        {
            X2time = 0;
            // Levels 0 to 9 use Buttle[0], and each further ten levels uses the next prefab up to
            // Buttle[7] for levels 70 to 79. Level 80 or above spawns nothing, but the timer still
            // resets.
            if (PlayInformation.Btl_Speed_Level < 10)//子弹速度等级0~10
            {

                GameObject Bth = Instantiate(Buttle[0], Buttle[0].transform.position, Buttle[0].transform.rotation);
            }
            else if (PlayInformation.Btl_Speed_Level >= 10 && PlayInformation.Btl_Speed_Level < 20) //子弹速度等级10~20级
            {

                GameObject Bth = Instantiate(Buttle[1], Buttle[1].transform.position, Buttle[1].transform.rotation);
            }
            else if (PlayInformation.Btl_Speed_Level >= 20 && PlayInformation.Btl_Speed_Level < 30)//子弹速度等级20~30级
            {

                GameObject Bth = Instantiate(Buttle[2], Buttle[2].transform.position, Buttle[2].transform.rotation);
            }
            else if (PlayInformation.Btl_Speed_Level >= 30 && PlayInformation.Btl_Speed_Level < 40)//子弹速度等级30~40级
            {

                GameObject Bth = Instantiate(Buttle[3], Buttle[3].transform.position, Buttle[3].transform.rotation);
            }
            else if (PlayInformation.Btl_Speed_Level >= 40 && PlayInformation.Btl_Speed_Level < 50) //子弹速度等级40~50级
            {

                GameObject Bth = Instantiate(Buttle[4], Buttle[4].transform.position, Buttle[4].transform.rotation);
            }
            else if (PlayInformation.Btl_Speed_Level >= 50 && PlayInformation.Btl_Speed_Level < 60)//子弹速度等级50~60级
            {

                GameObject Bth = Instantiate(Buttle[5], Buttle[5].transform.position, Buttle[5].transform.rotation);
            }
            else if (PlayInformation.Btl_Speed_Level >= 60 && PlayInformation.Btl_Speed_Level < 70)//子弹速度等级60~70级
            {

                GameObject Bth = Instantiate(Buttle[6], Buttle[6].transform.position, Buttle[6].transform.rotation);
            }
            else if (PlayInformation.Btl_Speed_Level >= 70 && PlayInformation.Btl_Speed_Level < 80)//子弹速度等级70~80
            {

                GameObject Bth = Instantiate(Buttle[7], Buttle[7].transform.position, Buttle[7].transform.rotation);
            }


        }
    }
}
