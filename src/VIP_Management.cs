/*
 * Debug panel for live-tuning the player, bullet, coin, daily income, health and firepower numbers
 * kept on GamePref.sInstance. Update copies every current value into a display Text each frame.
 * Each button handler parses the step typed into a paired Text and adds it to, or subtracts it
 * from, one GamePref field, so the result appears on the next frame. The open and close handlers
 * show or hide the `me` object and set openvip and GamePref.sInstance.Stop together.
 */
using UnityEngine;
using UnityEngine.UI;

public class VIP_Management : MonoBehaviour
{
    /// <summary>
    /// Root object that the open and close handlers show and hide; if it is this component's own
    /// object, hiding it also stops Update from refreshing the display.
    /// </summary>
    public GameObject me;
    /// <summary>
    /// Each setting has two Text fields: the first holds the step that the add and subtract
    /// handlers parse, and the one ending in Look receives the current value from Update.
    /// </summary>
    [Header("玩家移动速度")]
    public Text movespeed;
    public Text movespeedLook;
    [Header("玩家旋转速度")]
    public Text rotationspeed;
    public Text rotationspeedLook;
    [Header("子弹移动速度")]
    public Text btl_movespeed;
    public Text btl_movespeedLook;
    [Header("子弹速度等级")]
    public Text btl_lvl;
    public Text btl_lvlLook;
    [Header("子弹速度固值")]
    public Text btl_g;
    public Text btl_gLook;
    [Header("子弹速度变值")]
    public Text btl_b;
    public Text btl_bLook;
    [Header("金币价值等级")]
    public Text money_lvl;
    public Text money_lvlLook;
    [Header("金币价值固值")]
    public Text money_g;
    public Text money_gLook;
    [Header("金币价值变值")]
    public Text money_b;
    public Text money_bLook;
    [Header("日常收益等级")]
    public Text daymoney_lvl;
    public Text daymoney_lvlLook;
    [Header("日常收益固值")]
    public Text daymoney_g;
    public Text daymoney_gLook;
    [Header("日常收益变值")]
    public Text daymoney_b;
    public Text daymoney_bLook;
    [Header("玩家生命等级")]
    public Text playhplvl;
    public Text playhplvlLook;
    [Header("玩家生命固值")]
    public Text playhp_g;
    public Text playhp_gLook;
    [Header("玩家生命变值")]
    public Text playhp_b;
    public Text playhp_bLook;
    [Header("子弹火力等级")]
    public Text btl_hurtlvl;
    public Text btl_hurtlvlLook;
    [Header("子弹火力固值")]
    public Text btl_hurtg;
    public Text btl_hurtgLook;
    [Header("子弹火力变值")]
    public Text btl_hurtb;
    public Text btl_hurtbLook;
    /// <summary>
    /// Static, so a single value is shared by every instance and can be read without a reference;
    /// it is true only between open and close.
    /// </summary>
    public static bool openvip = false;
    public static bool Information_text = false;
    private bool isOnBtn = true;
    void Start()
    {

    }
    /// <summary>
    /// Every Look field must be assigned in the inspector, because a null one throws a
    /// NullReferenceException and leaves the texts after it stale for that frame.
    /// </summary>
    void Update()
    {
        //玩家速度
        movespeedLook.text = GamePref.sInstance.movespeed.ToString();

        rotationspeedLook.text = GamePref.sInstance.rotaspeed.ToString();

        //玩家子弹速度
        btl_movespeedLook.text = GamePref.sInstance.btlmove.ToString();

        btl_lvlLook.text = GamePref.sInstance.ZWeaponSpeedLevel.ToString();

        btl_gLook.text = GamePref.sInstance.btlspeedg.ToString();

        btl_bLook.text = GamePref.sInstance.btlspeedb.ToString();

        //金币价值
        money_lvlLook.text = GamePref.sInstance.MoneyProfitLevel.ToString();

        money_gLook.text = GamePref.sInstance.moneyg.ToString();

        money_bLook.text = GamePref.sInstance.moneyb.ToString();

        //日常金币
        daymoney_lvlLook.text = GamePref.sInstance.MoneyDailyLevel.ToString();

        daymoney_gLook.text = GamePref.sInstance.daymoneyg.ToString();

        daymoney_bLook.text = GamePref.sInstance.daymoneyb.ToString();
        //玩家血量
        playhplvlLook.text = GamePref.sInstance.PlayerHpLevel.ToString();

        playhp_gLook.text = GamePref.sInstance.playhpg.ToString();

        playhp_bLook.text = GamePref.sInstance.playhpb.ToString();
        //子弹火力
        btl_hurtlvlLook.text = GamePref.sInstance.ZWeaponHurtLevel.ToString();

        btl_hurtgLook.text = GamePref.sInstance.btlhurtg.ToString();

        btl_hurtbLook.text = GamePref.sInstance.btlhurtb.ToString();

        isOnBtn = false;
    }

    /// <summary>
    /// Undoes open exactly: hides the panel, clears openvip and clears GamePref.sInstance.Stop.
    /// </summary>
    public void back关闭面板()
    {

        me.SetActive(false);
        openvip = false;
        GamePref.sInstance.Stop = false;
    }
    /// <summary>
    /// Sets GamePref.sInstance.Stop while the panel is visible, and back clears it again.
    /// </summary>
    public void open打开面板()
    {

        me.SetActive(true);
        openvip = true;
        GamePref.sInstance.Stop = true;
    }

    //玩家速度
    public void movespeed加_移动速度()
    {
        isOnBtn = true;
        // The step is parsed with the current culture. For example, with movespeed at 5 and the
        // step text "0.5", one press gives 5.5.
        GamePref.sInstance.movespeed += float.Parse(movespeed.text);
    }
    public void movespeed减_移动速度()
    {
        isOnBtn = true;
        // Nothing clamps the result, so repeated presses can take the value to zero or below.
        GamePref.sInstance.movespeed -= float.Parse(movespeed.text);
    }
    //玩家旋转速度
    public void rotationspeed加_旋转速度()
    {
        isOnBtn = true;
        GamePref.sInstance.rotaspeed += float.Parse(rotationspeed.text);
    }
    public void rotationspeed减_旋转速度()
    {
        isOnBtn = true;
        GamePref.sInstance.rotaspeed -= float.Parse(rotationspeed.text);
    }
    //玩家子弹速度
    public void btl_加移动速度()
    {
        isOnBtn = true;
        // This field is stepped by int.Parse, so a step text such as "2.5" or an empty text throws
        // a FormatException before the assignment, and the value stays unchanged.
        GamePref.sInstance.btlmove += int.Parse(btl_movespeed.text);
    }
    public void btl_减移动速度()
    {
        isOnBtn = true;
        GamePref.sInstance.btlmove -= int.Parse(btl_movespeed.text);
    }
    //子弹速度计算公式
    public void btl_lvl加速度等级()
    {
        isOnBtn = true;
        // Levels move by the typed amount rather than by one. For example, level 3 with step text
        // "2" becomes 5.
        GamePref.sInstance.ZWeaponSpeedLevel += int.Parse(btl_lvl.text);
    }
    public void btl_lvl减速度等级()
    {
        isOnBtn = true;
        GamePref.sInstance.ZWeaponSpeedLevel -= int.Parse(btl_lvl.text);
    }

    public void btl_g加子弹速度固值()
    {
        isOnBtn = true;
        // The fixed and variable values are stepped on their own, without changing the level.
        GamePref.sInstance.btlspeedg += float.Parse(btl_g.text);
    }
    public void btl_g减子弹速度固值()
    {
        isOnBtn = true;
        GamePref.sInstance.btlspeedg -= float.Parse(btl_g.text);
    }

    public void btl_b加子弹速度变值()
    {
        isOnBtn = true;
        GamePref.sInstance.btlspeedb += float.Parse(btl_b.text);
    }
    public void btl_b减子弹速度变值()
    {
        isOnBtn = true;
        GamePref.sInstance.btlspeedb -= float.Parse(btl_b.text);
    }
    //金币价值公式
    public void money_lvl加金币价值等级()
    {
        isOnBtn = true;
        // The coin, daily income, health and firepower fields below are all stepped by int.Parse,
        // unlike the float player and bullet speed values above.
        GamePref.sInstance.MoneyProfitLevel += int.Parse(money_lvl.text);
    }
    public void money_lvl减金币价值等级()
    {
        isOnBtn = true;
        GamePref.sInstance.MoneyProfitLevel -= int.Parse(money_lvl.text);
    }
    public void money_g加金币价值固值()
    {
        isOnBtn = true;
        GamePref.sInstance.moneyg += int.Parse(money_g.text);
    }
    public void money_g减金币价值固值()
    {
        isOnBtn = true;
        GamePref.sInstance.moneyg -= int.Parse(money_g.text);
    }
    public void money_b加金币价值变值()
    {
        isOnBtn = true;
        GamePref.sInstance.moneyb += int.Parse(money_b.text);
    }
    public void money_b减金币价值变值()
    {
        isOnBtn = true;
        GamePref.sInstance.moneyb -= int.Parse(money_b.text);
    }
    //日常金币公式
    public void daymoney_lvl加日常收益等级()
    {
        isOnBtn = true;
        // Daily income level, stepped the same way as the other levels.
        GamePref.sInstance.MoneyDailyLevel += int.Parse(daymoney_lvl.text);
    }
    public void daymoney_lvl减日常收益等级()
    {
        isOnBtn = true;
        GamePref.sInstance.MoneyDailyLevel -= int.Parse(daymoney_lvl.text);
    }
    public void daymoney_g加日常收益固值()
    {
        isOnBtn = true;
        GamePref.sInstance.daymoneyg += int.Parse(daymoney_g.text);
    }
    public void daymoney_g减日常收益固值()
    {
        isOnBtn = true;
        GamePref.sInstance.daymoneyg -= int.Parse(daymoney_g.text);
    }
    public void daymoney_b加日常收益的变值()
    {
        isOnBtn = true;
        GamePref.sInstance.daymoneyb += int.Parse(daymoney_b.text);
    }
    public void daymoney_b减日常收益的变值()
    {
        isOnBtn = true;
        GamePref.sInstance.daymoneyb -= int.Parse(daymoney_b.text);
    }
    //玩家生命计算公式
    public void playhp_lvl加玩家生命等级()
    {
        isOnBtn = true;
        // Health level; its fixed and variable values follow the same add and subtract pattern.
        GamePref.sInstance.PlayerHpLevel += int.Parse(playhplvl.text);
    }
    public void playhp_lvl减玩家生命等级()
    {
        isOnBtn = true;
        GamePref.sInstance.PlayerHpLevel -= int.Parse(playhplvl.text);
    }
    public void playhp_g加玩家生命固值()
    {
        isOnBtn = true;
        GamePref.sInstance.playhpg += int.Parse(playhp_g.text);
    }
    public void playhp_g减玩家生命固值()
    {
        isOnBtn = true;
        GamePref.sInstance.playhpg -= int.Parse(playhp_g.text);
    }
    public void playhp_b加玩家生命变值()
    {
        isOnBtn = true;
        GamePref.sInstance.playhpb += int.Parse(playhp_b.text);
    }
    public void playhp_b减玩家生命变值()
    {
        isOnBtn = true;
        GamePref.sInstance.playhpb -= int.Parse(playhp_b.text);
    }
    //子弹火力计算公式
    public void btl_hurtlvl加子弹火力等级()
    {
        isOnBtn = true;
        // Firepower level, the last of the level, fixed value and variable value groups.
        GamePref.sInstance.ZWeaponHurtLevel += int.Parse(btl_hurtlvl.text);
    }
    public void btl_hurtlvl减子弹火力等级()
    {
        isOnBtn = true;
        GamePref.sInstance.ZWeaponHurtLevel -= int.Parse(btl_hurtlvl.text);
    }

    public void btl_hurtg加子弹火力固值()
    {
        isOnBtn = true;
        GamePref.sInstance.btlhurtg += int.Parse(btl_hurtg.text);
    }
    public void btl_hurtg减子弹火力固值()
    {
        isOnBtn = true;
        GamePref.sInstance.btlhurtg -= int.Parse(btl_hurtg.text);
    }

    public void btl_hurtb加子弹火力变值()
    {
        isOnBtn = true;
        GamePref.sInstance.btlhurtb += int.Parse(btl_hurtb.text);
    }
    public void btl_hurtb减子弹火力变值()
    {
        isOnBtn = true;
        GamePref.sInstance.btlhurtb -= int.Parse(btl_hurtb.text);
    }
}
