using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The power-ups on the Player object. A timed one gets a "daojuTime" countdown icon (daojutime),
/// which keeps its PlayerPengZhuang flag on until its time runs out; daoju_gb is the icon column
/// in order. The untimed ones act at once: the missile sets off PlayerController3D's missile
/// volley (three pairs, 0.5 s apart), hpup heals.
/// </summary>
public class XDaoJu : MonoBehaviour
{
    public List<GameObject> daoju_gb = new List<GameObject>();
    // The UI column the icons stack in.
    public Transform daoju_parent;
    private Dictionary<string, float> daoju_time = new Dictionary<string, float>();

    public void daoju_ins(float seconds, string key)
    {
        GameObject icon = GamePool.DaojuPng道具图片(this);
        icon.transform.SetParent(daoju_parent, false);
        icon.transform.localPosition = new Vector3(0, daoju_gb.Count * -150, 0);
        // Set before the icon's Start, which keeps stime as the full time and shows the kind.
        daojutime dt = icon.GetComponent<daojutime>();
        dt.stime = seconds;
        dt.daojuname = key;
        daoju_time[key] = seconds;
        daoju_gb.Add(icon);
    }

    /// <summary>
    /// The same power-up picked up again: its running icon starts over from its full time.
    /// </summary>
    public void daoju_list(string key)
    {
        foreach (GameObject icon in daoju_gb)
        {
            daojutime dt = icon.GetComponent<daojutime>();
            if (dt.daojuname == key)
            {
                dt.stime = daoju_time[key];
            }
        }
    }

    public void not_timedaoju(string key)
    {
        if (key == "missile")
        {
            PlayerPengZhuang.missfire = true;
        }
        else if (key == "hpup" && PlayerPengZhuang.hp > 0)
        {
            // 20 % of full hp per recovery level from 1 (hpLevelQ 0) to 5 (full).
            double max = GameUpdateCenter.PlayerHp玩家Hp(GamePref.sInstance.PlayerHpLevel);
            PlayerPengZhuang.hp = System.Math.Min(max, PlayerPengZhuang.hp + max * 0.2 * (GamePref.sInstance.hpLevelQ + 1));
        }
    }
}
