/*
 * Sets one-off bonus amounts in GamePref.sInstance when an upgrade track hits a milestone level.
 * The money, weapon and HP methods test the level about to be reached (level + 1); the two prop
 * methods test current levels. On any level that matches no branch, the target field keeps its old
 * value. Start and Update do nothing, so the work happens only when a method is called.
 */
using UnityEngine;

public class special : MonoBehaviour {

    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

    }

    //金币
    public void MoneyDayte日常收益暴涨数() {
        // Example: MoneyDailyLevel 29 gives next level 30 and sets 10000. Next levels not listed,
        // such as 100 or 150, leave MoneyDaylyte unchanged.
        if (GamePref.sInstance.MoneyDailyLevel + 1 == 10) {
            GamePref.sInstance.MoneyDaylyte = 3000;
        }
        else if (GamePref.sInstance.MoneyDailyLevel + 1 == 30) {
            GamePref.sInstance.MoneyDaylyte = 10000;
        }
        else if (GamePref.sInstance.MoneyDailyLevel + 1 == 40) {
            GamePref.sInstance.MoneyDaylyte = 15000;
        }
        else if (GamePref.sInstance.MoneyDailyLevel + 1 == 50) {
            GamePref.sInstance.MoneyDaylyte = 25000;
        }
        else if (GamePref.sInstance.MoneyDailyLevel + 1 == 60) {
            GamePref.sInstance.MoneyDaylyte = 40000;
        }
        else if (GamePref.sInstance.MoneyDailyLevel + 1 == 70 || GamePref.sInstance.MoneyDailyLevel + 1 == 80 || GamePref.sInstance.MoneyDailyLevel + 1 == 90) {
            GamePref.sInstance.MoneyDaylyte = 100000;
        }
        else if (GamePref.sInstance.MoneyDailyLevel + 1 == 110 || GamePref.sInstance.MoneyDailyLevel + 1 == 120 || GamePref.sInstance.MoneyDailyLevel + 1 == 130 || GamePref.sInstance.MoneyDailyLevel + 1 == 140) {
            GamePref.sInstance.MoneyDaylyte = 200000;
        }
        else if (GamePref.sInstance.MoneyDailyLevel + 1 == 160 || GamePref.sInstance.MoneyDailyLevel + 1 == 170 || GamePref.sInstance.MoneyDailyLevel + 1 == 180 || GamePref.sInstance.MoneyDailyLevel + 1 == 190) {
            GamePref.sInstance.MoneyDaylyte = 300000;
        }
        else if (GamePref.sInstance.MoneyDailyLevel + 1 == 200 || GamePref.sInstance.MoneyDailyLevel + 1 == 210) {
            GamePref.sInstance.MoneyDaylyte = 400000;
        }
        else if (GamePref.sInstance.MoneyDailyLevel + 1 > 210 && (GamePref.sInstance.MoneyDailyLevel + 1) % 10 == 0) {
            GamePref.sInstance.MoneyDaylyte = 400000;
        }
    }

    /// <summary>
    /// Uses the same milestone table as MoneyDayte日常收益暴涨数, applied to MoneyProfitLevel and
    /// MoneyProfitte.
    /// </summary>
    public void MoneyProfit金币价值暴涨数() {
        if (GamePref.sInstance.MoneyProfitLevel + 1 == 10) {
            GamePref.sInstance.MoneyProfitte = 3000;
        }
        else if (GamePref.sInstance.MoneyProfitLevel + 1 == 30) {
            GamePref.sInstance.MoneyProfitte = 10000;
        }
        else if (GamePref.sInstance.MoneyProfitLevel + 1 == 40) {
            GamePref.sInstance.MoneyProfitte = 15000;
        }
        else if (GamePref.sInstance.MoneyProfitLevel + 1 == 50) {
            GamePref.sInstance.MoneyProfitte = 25000;
        }
        else if (GamePref.sInstance.MoneyProfitLevel + 1 == 60) {
            GamePref.sInstance.MoneyProfitte = 40000;
        }
        else if (GamePref.sInstance.MoneyProfitLevel + 1 == 70 || GamePref.sInstance.MoneyProfitLevel + 1 == 80 || GamePref.sInstance.MoneyProfitLevel + 1 == 90) {
            GamePref.sInstance.MoneyProfitte = 100000;
        }
        else if (GamePref.sInstance.MoneyProfitLevel + 1 == 110 || GamePref.sInstance.MoneyProfitLevel + 1 == 120 || GamePref.sInstance.MoneyProfitLevel + 1 == 130 || GamePref.sInstance.MoneyProfitLevel + 1 == 140) {
            GamePref.sInstance.MoneyProfitte = 200000;
        }
        else if (GamePref.sInstance.MoneyProfitLevel + 1 == 160 || GamePref.sInstance.MoneyProfitLevel + 1 == 170 || GamePref.sInstance.MoneyProfitLevel + 1 == 180 || GamePref.sInstance.MoneyProfitLevel + 1 == 190) {
            GamePref.sInstance.MoneyProfitte = 300000;
        }
        else if (GamePref.sInstance.MoneyProfitLevel + 1 == 200 || GamePref.sInstance.MoneyProfitLevel + 1 == 210) {
            GamePref.sInstance.MoneyProfitte = 400000;
        }
        else if (GamePref.sInstance.MoneyProfitLevel + 1 > 210 && (GamePref.sInstance.MoneyProfitLevel + 1) % 10 == 0) {
            GamePref.sInstance.MoneyProfitte = 400000;
        }
    }

    //战机
    public void ZWeaponSpeed攻速暴涨数() {
        // Next level 16 sets 1600 and next level 40 sets 3200. From 50 on, each multiple of 10
        // sets 1600 * 2 * ZWeaponSpeedmultiple; for example, a multiple of 3 gives 9600. Next
        // levels 20 and 30 change nothing.
        if (GamePref.sInstance.ZWeaponSpeedLevel + 1 == 16) {
            GamePref.sInstance.ZWeaponSpeedte = 1600;
        }
        else if (GamePref.sInstance.ZWeaponSpeedLevel + 1 == 40 && (GamePref.sInstance.ZWeaponSpeedLevel + 1) % 10 == 0) {
            GamePref.sInstance.ZWeaponSpeedte = 1600 * 2;
        }
        else if (GamePref.sInstance.ZWeaponSpeedLevel + 1 >= 50 && (GamePref.sInstance.ZWeaponSpeedLevel + 1) % 10 == 0) {
            GamePref.sInstance.ZWeaponSpeedte = 1600 * (2 * GamePref.sInstance.ZWeaponSpeedmultiple);
        }
    }

    public void ZWeaponHurt火力暴涨数() {
        // Next level 16 sets 5000 and next level 30 sets 10000. From 40 on, each multiple of 10
        // sets 5000 * 2 * ZWeaponHurtmultiple; for example, a multiple of 2 gives 20000.
        if (GamePref.sInstance.ZWeaponHurtLevel + 1 == 16) {
            GamePref.sInstance.ZWeaponHurtte = 5000;
        }
        else if (GamePref.sInstance.ZWeaponHurtLevel + 1 == 30 && (GamePref.sInstance.ZWeaponHurtLevel + 1) % 10 == 0) {
            GamePref.sInstance.ZWeaponHurtte = 5000 * 2;
        }
        else if (GamePref.sInstance.ZWeaponHurtLevel + 1 >= 40 && (GamePref.sInstance.ZWeaponHurtLevel + 1) % 10 == 0) {
            GamePref.sInstance.ZWeaponHurtte = 5000 * (2 * GamePref.sInstance.ZWeaponHurtmultiple);
        }
    }

    public void PlayerHp生命暴涨数()
    {
        // PlayerHptes is stored as a decimal string: 2 raised to PlayerHpmultiple, times 10000.
        // Example: a multiple of 3 gives 2^3 * 10000 = "80000".
        if ((GamePref.sInstance.PlayerHpLevel + 1) % 10 == 0)
        {
            // Mathf.Pow returns a float, which is cast to long before multiplying. The value is
            // rewritten only when the next level is a multiple of 10.
            GamePref.sInstance.PlayerHptes = (((long)Mathf.Pow(2,GamePref.sInstance.PlayerHpmultiple)) * 10000).ToString();
        }
        // Logs on every call, even when nothing changed; long.Parse throws if PlayerHptes is not a
        // numeric string.
        Debug.Log(long.Parse(GamePref.sInstance.PlayerHptes));
    }

    //道具
    public void Daoju导弹暴涨数() {
        // Tests missLevel itself rather than level + 1: level 7 sets 200000 and level 11 sets
        // 400000.
        if (GamePref.sInstance.missLevel == 7) {
            GamePref.sInstance.misste = 200000;
        }
        else if (GamePref.sInstance.missLevel == 11) {
            GamePref.sInstance.misste = 400000;
        }
    }

    public void Daoju机炮暴涨数() {
        // Uses the combined hurt and speed levels. For example, 4 + 3 = 7 sets 100000 and a total
        // of 11 sets 200000.
        if (GamePref.sInstance.jipaoHurtLevel + GamePref.sInstance.jipaoSpeedLevel == 7) {
            GamePref.sInstance.jipaote = 100000;
        }
        else if (GamePref.sInstance.jipaoHurtLevel + GamePref.sInstance.jipaoSpeedLevel == 11) {
            GamePref.sInstance.jipaote = 200000;
        }
    }
}
