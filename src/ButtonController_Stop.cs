using DD;
using UnityEngine;

/// <summary>
/// The end-of-run panel. Collect pays the run's coins once (JIsuan), collect ×3 pays them three
/// times after a rewarded ad (Shuangbeijisuan); PlayerPengZhuang.addmoney makes the payment and
/// btn_on starts Game3D_UI's level-passed animation. While a payment is pending its counter
/// (jisuanNum, jisuanNum2) holds Game3D_UI back from moving on to the wheel. dabosshp is the hp a
/// fled boss keeps for the next attempt.
/// </summary>
public class ButtonController_Stop : MonoBehaviour
{
    public static int jisuanNum;
    public static int jisuanNum2;
    public static bool JIsuan;
    public static bool Shuangbeijisuan;
    public static bool btn_on;
    public static double dabosshp;

    void Awake()
    {
        // The flags outlive the scene; each run starts unpaid.
        JIsuan = false;
        Shuangbeijisuan = false;
        btn_on = false;
    }

    void LateUpdate()
    {
        // PlayerPengZhuang pays in its Update once a flag is set.
        if (JIsuan)
        {
            jisuanNum = 0;
        }
        if (Shuangbeijisuan)
        {
            jisuanNum2 = 0;
        }
    }

    public void Collect领取()
    {
        if (JIsuan || Shuangbeijisuan || jisuanNum2 != 0)
        {
            return;
        }
        if (GamePref.sInstance.IsMusicPlay)
        {
            GamePool.SpawnButtonClick_按钮点击(this);
        }
        jisuanNum = 1;
        JIsuan = true;
        btn_on = true;
    }

    public void CollectX3三倍领取()
    {
        if (JIsuan || Shuangbeijisuan || jisuanNum2 != 0)
        {
            return;
        }
        if (GamePref.sInstance.IsMusicPlay)
        {
            GamePool.SpawnButtonClick_按钮点击(this);
        }
        jisuanNum2 = 1;
        DDAd.sInstance.RewardAdShow(aSuccess =>
        {
            if (!aSuccess)
            {
                jisuanNum2 = 0;
                return;
            }
            Shuangbeijisuan = true;
            btn_on = true;
        });
    }
}
