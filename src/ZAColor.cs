/*
 * Recolors an obstacle by swapping its MeshRenderer material for an entry of MyColor and storing
 * the matching ZAMyColor value in LiZiColor. The entry depends on the current level and on how
 * much hp remains. Start sets a reference hp of 1.5 times the current level and then calls Colors
 * once. Colors can be called again later, and it always compares against that same reference. The
 * object's name decides where hp and the isBoLi flag are read: from a ZhangAi3D_Controller on the
 * same object for one set of names, from one on the parent for other names, and not at all for the
 * name "17". A true isBoLi selects material 9; otherwise the hp ratio falls into one of several
 * bands, and higher levels have more bands.
 */
using DG.Tweening;
using UnityEngine;

/// <summary>
/// Needs a MeshRenderer on the same object, since every recolor writes its material and LiZiColor
/// as a pair.
/// </summary>
public class ZAColor : MonoBehaviour
{
    /// <summary>
    /// Materials indexed by band: 0 is the lowest hp band and 8 the highest, and 9 is read only for
    /// the isBoLi case, so the array needs ten entries for every branch to run without an index
    /// error. At level n from 2 to 10, only indices 0 through n-2, plus 9, are ever read.
    /// </summary>
    public Material[] MyColor;

    /// <summary>
    /// Enum counterpart of the material last applied by this class. It keeps its Bolise default
    /// until Colors assigns something, which may never happen at level 1 or when the ratio is zero
    /// or below.
    /// </summary>
    public ZAMyColor LiZiColor = ZAMyColor.Bolise;

    /// <summary>
    /// Reference hp that the current hp is divided by to get the band-selecting ratio. It is set
    /// once in Start and is zero before that.
    /// </summary>
    private double oldhp;

    void Start()
    {
        // Level 4 gives 6, so hp 3 there is a ratio of 0.5. Colors depends on this value: before
        // Start it is 0, and dividing positive hp by 0.0 yields positive infinity, which lands in
        // the top band.
        oldhp = GamePref.sInstance.CurrentLevel * 1.5;
        // The first coloring uses the same level value that scaled oldhp, so it starts from the
        // right table.
        Colors(GamePref.sInstance.CurrentLevel);
    }

    void Update() {
    }


    /// <summary>
    /// GuanQia is the level number. Levels 1 to 10 use a per-level table with n-1 bands for level
    /// n. Any level above 10 uses nine bands in steps of 0.1. A level of zero or below matches no
    /// table and can only receive the isBoLi material. Checks run from the highest threshold down
    /// with strict greater-than, so a ratio exactly on a threshold falls to the band below, and a
    /// ratio above 1 lands in the top band. In tables with three or more bands, a ratio of zero or
    /// below assigns nothing.
    /// </summary>
    public void Colors(int GuanQia)
    {
        // Objects with exactly these GameObject names carry their own ZhangAi3D_Controller. Any
        // other name, including a renamed copy, falls through to the parent-based branch below.
        if (name == "5" || name == "0" || name == "1" || name == "2" || name == "3" || name == "4" || name == "6" || name == "7" || name == "8" || name == "10" || name == "19" || name == "12" || name == "16" || name == "14" || name == "15")
        {
            // GetComponent returns null when the component is absent, and the next line would then
            // throw a NullReferenceException.
            ZhangAi3D_Controller controller = GetComponent<ZhangAi3D_Controller>();
            // Computed once and reused by every band test in this branch. For example, hp 9
            // against oldhp 15 at level 10 gives 0.6.
            double ratio = controller.hp / oldhp;
            if (controller.isBoLi)
            {
                // Glass wins at every level. Each hp table below is guarded by !isBoLi, so
                // material 9 is the only one applied while the flag is set.
                ApplyColor(9, ZAMyColor.Bolise);
            }
            // Levels up to 10 read a per-level table; anything higher goes to the fixed nine-band
            // chain in the else.
            if (GuanQia <= 10)
            {
                if (!controller.isBoLi)
                {
                    switch (GuanQia)
                    {
                        // Level 1 has no bands, so a non-glass object keeps whatever material it
                        // already had.
                        case 1: break;
                        case 2:
                            // Level 2 has a single band and applies material 0 whatever the hp,
                            // even for a zero or negative ratio.
                            ApplyColor(0, ZAMyColor.Huangse);
                            break;
                        case 3:
                            // Two bands split at one half. Exactly 0.5 goes to material 1, and
                            // unlike the larger tables, a ratio of zero or below still gets
                            // material 0.
                            if (ratio < 0.5) ApplyColor(0, ZAMyColor.Huangse);
                            else ApplyColor(1, ZAMyColor.Lvse);
                            break;
                        case 4:
                            // Three bands at 0.7 and 0.4. With oldhp 6, hp 5 gives 0.83 and
                            // material 2, hp 3 gives 0.5 and material 1, and hp 2 gives 0.33 and
                            // material 0.
                            if (ratio > 0.7) ApplyColor(2, ZAMyColor.qinglvse);
                            else if (ratio > 0.4) ApplyColor(1, ZAMyColor.Lvse);
                            else if (ratio > 0) ApplyColor(0, ZAMyColor.Huangse);
                            break;
                        case 5:
                            // Four bands at quarter steps with oldhp 7.5. Hp 6 gives 0.8 and
                            // material 3; hp 3 gives 0.4 and material 1.
                            if (ratio > 0.75) ApplyColor(3, ZAMyColor.qinglanse);
                            else if (ratio > 0.5) ApplyColor(2, ZAMyColor.qinglvse);
                            else if (ratio > 0.25) ApplyColor(1, ZAMyColor.Lvse);
                            else if (ratio > 0) ApplyColor(0, ZAMyColor.Huangse);
                            break;
                        case 6:
                            // Five bands in steps of 0.2, topping out at material 4. With oldhp 9,
                            // hp 7 gives about 0.78 and material 3.
                            if (ratio > 0.8) ApplyColor(4, ZAMyColor.Shenlanse);
                            else if (ratio > 0.6) ApplyColor(3, ZAMyColor.qinglanse);
                            else if (ratio > 0.4) ApplyColor(2, ZAMyColor.qinglvse);
                            else if (ratio > 0.2) ApplyColor(1, ZAMyColor.Lvse);
                            else if (ratio > 0) ApplyColor(0, ZAMyColor.Huangse);
                            break;
                        case 7:
                            // Six bands stepping down by 0.15 from 0.85. The lowest band is wider
                            // than the rest and covers everything above 0 up to 0.25.
                            if (ratio > 0.85) ApplyColor(5, ZAMyColor.Zise);
                            else if (ratio > 0.7) ApplyColor(4, ZAMyColor.Shenlanse);
                            else if (ratio > 0.55) ApplyColor(3, ZAMyColor.qinglanse);
                            else if (ratio > 0.4) ApplyColor(2, ZAMyColor.qinglvse);
                            else if (ratio > 0.25) ApplyColor(1, ZAMyColor.Lvse);
                            else if (ratio > 0) ApplyColor(0, ZAMyColor.Huangse);
                            break;
                        case 8:
                            // Seven bands in steps of 0.14. With oldhp 12, hp 6 gives 0.5, which
                            // passes 0.44 and selects material 3.
                            if (ratio > 0.86) ApplyColor(6, ZAMyColor.DanZise);
                            else if (ratio > 0.72) ApplyColor(5, ZAMyColor.Zise);
                            else if (ratio > 0.58) ApplyColor(4, ZAMyColor.Shenlanse);
                            else if (ratio > 0.44) ApplyColor(3, ZAMyColor.qinglanse);
                            else if (ratio > 0.3) ApplyColor(2, ZAMyColor.qinglvse);
                            else if (ratio > 0.16) ApplyColor(1, ZAMyColor.Lvse);
                            else if (ratio > 0) ApplyColor(0, ZAMyColor.Huangse);
                            break;
                        case 9:
                            // Eight bands in exact eighths. With oldhp 13.5, hp 13 gives about
                            // 0.96 and the top material 7.
                            if (ratio > 0.875) ApplyColor(7, ZAMyColor.HongZise);
                            else if (ratio > 0.75) ApplyColor(6, ZAMyColor.DanZise);
                            else if (ratio > 0.625) ApplyColor(5, ZAMyColor.Zise);
                            else if (ratio > 0.5) ApplyColor(4, ZAMyColor.Shenlanse);
                            else if (ratio > 0.375) ApplyColor(3, ZAMyColor.qinglanse);
                            else if (ratio > 0.25) ApplyColor(2, ZAMyColor.qinglvse);
                            else if (ratio > 0.125) ApplyColor(1, ZAMyColor.Lvse);
                            else if (ratio > 0) ApplyColor(0, ZAMyColor.Huangse);
                            break;
                        case 10:
                            // Nine bands roughly every 0.11, reaching material 8. With oldhp 15,
                            // hp 9 gives 0.6, which passes 0.56 and selects material 5.
                            if (ratio > 0.89) ApplyColor(8, ZAMyColor.Hongse);
                            else if (ratio > 0.78) ApplyColor(7, ZAMyColor.HongZise);
                            else if (ratio > 0.67) ApplyColor(6, ZAMyColor.DanZise);
                            else if (ratio > 0.56) ApplyColor(5, ZAMyColor.Zise);
                            else if (ratio > 0.45) ApplyColor(4, ZAMyColor.Shenlanse);
                            else if (ratio > 0.34) ApplyColor(3, ZAMyColor.qinglanse);
                            else if (ratio > 0.23) ApplyColor(2, ZAMyColor.qinglvse);
                            else if (ratio > 0.12) ApplyColor(1, ZAMyColor.Lvse);
                            else if (ratio > 0) ApplyColor(0, ZAMyColor.Huangse);
                            break;
                    }
                }
            }
            else if (!controller.isBoLi)
            {
                // Above level 10 the band edges no longer depend on the level: nine bands in steps
                // of 0.1 map to materials 0 to 8. At level 12, oldhp is 18, so hp 10 gives about
                // 0.56 and material 4.
                if (ratio > 0.9) ApplyColor(8, ZAMyColor.Hongse);
                else if (ratio > 0.8) ApplyColor(7, ZAMyColor.HongZise);
                else if (ratio > 0.7) ApplyColor(6, ZAMyColor.DanZise);
                else if (ratio > 0.6) ApplyColor(5, ZAMyColor.Zise);
                else if (ratio > 0.5) ApplyColor(4, ZAMyColor.Shenlanse);
                else if (ratio > 0.4) ApplyColor(3, ZAMyColor.qinglanse);
                else if (ratio > 0.3) ApplyColor(2, ZAMyColor.qinglvse);
                else if (ratio > 0.2) ApplyColor(1, ZAMyColor.Lvse);
                else if (ratio > 0) ApplyColor(0, ZAMyColor.Huangse);
            }
        }
        else if (name != "17")
        {
                // Names outside the list above, except 17, read hp and isBoLi from the parent's
                // ZhangAi3D_Controller. Such an object must have a parent carrying that component,
                // or these lookups throw.
                if (transform.parent.GetComponent<ZhangAi3D_Controller>().isBoLi)
                {
                    // Same glass choice as the own-controller branch, made before the level
                    // tables, all of which skip glass parents.
                    GetComponent<MeshRenderer>().material = MyColor[9];
                    LiZiColor = ZAMyColor.Bolise;
                }
                // Matches the first branch's per-level table threshold for threshold, so both
                // kinds of object show the same material for the same level and ratio. The
                // component is fetched again in each test, but within one call every fetch reads
                // the same parent.
                switch (GuanQia)
                {
                    // Level 1 again leaves a non-glass object's material as it is.
                    case 1: break;
                    case 2:
                        // Level 2 assigns material 0 to every non-glass object, whatever its
                        // parent's hp.
                        if (!transform.parent.gameObject.GetComponent<ZhangAi3D_Controller>().isBoLi)
                        {
                            GetComponent<MeshRenderer>().material = MyColor[0];
                            LiZiColor = ZAMyColor.Huangse; //黄色
                        }
                        break;
                    case 3:
                        if (!transform.parent.GetComponent<ZhangAi3D_Controller>().isBoLi)
                        {
                            // Single split at 0.5. Exactly half and above get material 1, and a
                            // ratio of zero or below still gets material 0.
                            if (transform.parent.GetComponent<ZhangAi3D_Controller>().hp / oldhp < 0.5)
                            {
                                GetComponent<MeshRenderer>().material = MyColor[0];
                                LiZiColor = ZAMyColor.Huangse;
                            }
                            else
                            {
                                GetComponent<MeshRenderer>().material = MyColor[1];
                                LiZiColor = ZAMyColor.Lvse;
                            }
                        }
                        break;
                    case 4:
                        if (!transform.parent.GetComponent<ZhangAi3D_Controller>().isBoLi)
                        {
                            // From this level on, each table ends with a greater-than-zero test,
                            // so a parent with hp of zero or less leaves the material and
                            // LiZiColor unchanged.
                            if (transform.parent.GetComponent<ZhangAi3D_Controller>().hp / oldhp > 0.7)
                            {
                                GetComponent<MeshRenderer>().material = MyColor[2];
                                LiZiColor = ZAMyColor.qinglvse;
                            }
                            else if (transform.parent.GetComponent<ZhangAi3D_Controller>().hp / oldhp > 0.4)
                            {
                                GetComponent<MeshRenderer>().material = MyColor[1];
                                LiZiColor = ZAMyColor.Lvse;
                            }
                            else if (transform.parent.GetComponent<ZhangAi3D_Controller>().hp / oldhp > 0)
                            {
                                GetComponent<MeshRenderer>().material = MyColor[0];
                                LiZiColor = ZAMyColor.Huangse;
                            }
                        }
                        break;
                    case 5:
                        if (!transform.parent.GetComponent<ZhangAi3D_Controller>().isBoLi)
                        {
                            // Quarter steps, identical to the level 5 table in the own-controller
                            // branch.
                            if (transform.parent.GetComponent<ZhangAi3D_Controller>().hp / oldhp > 0.75)
                            {
                                GetComponent<MeshRenderer>().material = MyColor[3];
                                LiZiColor = ZAMyColor.qinglanse;
                            }
                            else if (transform.parent.GetComponent<ZhangAi3D_Controller>().hp / oldhp > 0.5)
                            {
                                GetComponent<MeshRenderer>().material = MyColor[2];
                                LiZiColor = ZAMyColor.qinglvse;
                            }
                            else if (transform.parent.GetComponent<ZhangAi3D_Controller>().hp / oldhp > 0.25)
                            {
                                GetComponent<MeshRenderer>().material = MyColor[1];
                                LiZiColor = ZAMyColor.Lvse;
                            }
                            else if (transform.parent.GetComponent<ZhangAi3D_Controller>().hp / oldhp > 0)
                            {
                                GetComponent<MeshRenderer>().material = MyColor[0];
                                LiZiColor = ZAMyColor.Huangse;
                            }
                        }
                        break;
                    case 6:
                        if (!transform.parent.GetComponent<ZhangAi3D_Controller>().isBoLi)
                        {
                            // Steps of 0.2 with the top band at material 4.
                            if (transform.parent.GetComponent<ZhangAi3D_Controller>().hp / oldhp > 0.8)
                            {
                                GetComponent<MeshRenderer>().material = MyColor[4];
                                LiZiColor = ZAMyColor.Shenlanse;
                            }
                            else if (transform.parent.GetComponent<ZhangAi3D_Controller>().hp / oldhp > 0.6)
                            {
                                GetComponent<MeshRenderer>().material = MyColor[3];
                                LiZiColor = ZAMyColor.qinglanse;
                            }
                            else if (transform.parent.GetComponent<ZhangAi3D_Controller>().hp / oldhp > 0.4)
                            {
                                GetComponent<MeshRenderer>().material = MyColor[2];
                                LiZiColor = ZAMyColor.qinglvse;
                            }
                            else if (transform.parent.GetComponent<ZhangAi3D_Controller>().hp / oldhp > 0.2)
                            {
                                GetComponent<MeshRenderer>().material = MyColor[1];
                                LiZiColor = ZAMyColor.Lvse;
                            }
                            else if (transform.parent.GetComponent<ZhangAi3D_Controller>().hp / oldhp > 0)
                            {
                                GetComponent<MeshRenderer>().material = MyColor[0];
                                LiZiColor = ZAMyColor.Huangse;
                            }
                        }
                        break;
                    case 7:
                        if (!transform.parent.GetComponent<ZhangAi3D_Controller>().isBoLi)
                        {
                            // Steps of 0.15 down to 0.25, with the bottom band covering everything
                            // above 0 up to 0.25.
                            if (transform.parent.GetComponent<ZhangAi3D_Controller>().hp / oldhp > 0.85)
                            {
                                GetComponent<MeshRenderer>().material = MyColor[5];
                                LiZiColor = ZAMyColor.Zise;
                            }
                            else if (transform.parent.GetComponent<ZhangAi3D_Controller>().hp / oldhp > 0.7)
                            {
                                GetComponent<MeshRenderer>().material = MyColor[4];
                                LiZiColor = ZAMyColor.Shenlanse;
                            }
                            else if (transform.parent.GetComponent<ZhangAi3D_Controller>().hp / oldhp > 0.55)
                            {
                                GetComponent<MeshRenderer>().material = MyColor[3];
                                LiZiColor = ZAMyColor.qinglanse;
                            }
                            else if (transform.parent.GetComponent<ZhangAi3D_Controller>().hp / oldhp > 0.4)
                            {
                                GetComponent<MeshRenderer>().material = MyColor[2];
                                LiZiColor = ZAMyColor.qinglvse;
                            }
                            else if (transform.parent.GetComponent<ZhangAi3D_Controller>().hp / oldhp > 0.25)
                            {
                                GetComponent<MeshRenderer>().material = MyColor[1];
                                LiZiColor = ZAMyColor.Lvse;
                            }
                            else if (transform.parent.GetComponent<ZhangAi3D_Controller>().hp / oldhp > 0) {
                                GetComponent<MeshRenderer>().material = MyColor[0];
                                LiZiColor = ZAMyColor.Huangse;
                            }
                        }
                        break;
                    case 8:
                        if (!transform.parent.GetComponent<ZhangAi3D_Controller>().isBoLi)
                        {
                            // Steps of 0.14 with the top band at material 6.
                            if (transform.parent.GetComponent<ZhangAi3D_Controller>().hp / oldhp > 0.86)
                            {
                                GetComponent<MeshRenderer>().material = MyColor[6];
                                LiZiColor = ZAMyColor.DanZise;
                            }
                            else if (transform.parent.GetComponent<ZhangAi3D_Controller>().hp / oldhp > 0.72)
                            {
                                GetComponent<MeshRenderer>().material = MyColor[5];
                                LiZiColor = ZAMyColor.Zise;
                            }
                            else if (transform.parent.GetComponent<ZhangAi3D_Controller>().hp / oldhp > 0.58)
                            {
                                GetComponent<MeshRenderer>().material = MyColor[4];
                                LiZiColor = ZAMyColor.Shenlanse;
                            }
                            else if (transform.parent.GetComponent<ZhangAi3D_Controller>().hp / oldhp > 0.44)
                            {
                                GetComponent<MeshRenderer>().material = MyColor[3];
                                LiZiColor = ZAMyColor.qinglanse;
                            }
                            else if (transform.parent.GetComponent<ZhangAi3D_Controller>().hp / oldhp > 0.3)
                            {
                                GetComponent<MeshRenderer>().material = MyColor[2];
                                LiZiColor = ZAMyColor.qinglvse;
                            }
                            else if (transform.parent.GetComponent<ZhangAi3D_Controller>().hp / oldhp > 0.16)
                            {
                                GetComponent<MeshRenderer>().material = MyColor[1];
                                LiZiColor = ZAMyColor.Lvse;
                            }
                            else if (transform.parent.GetComponent<ZhangAi3D_Controller>().hp / oldhp > 0)
                            {
                                GetComponent<MeshRenderer>().material = MyColor[0];
                                LiZiColor = ZAMyColor.Huangse;
                            }
                        }
                        break;
                    case 9:
                        if (!transform.parent.GetComponent<ZhangAi3D_Controller>().isBoLi)
                        {
                            // Exact eighths with the top band at material 7.
                            if (transform.parent.GetComponent<ZhangAi3D_Controller>().hp / oldhp > 0.875)
                            {
                                GetComponent<MeshRenderer>().material = MyColor[7];
                                LiZiColor = ZAMyColor.HongZise;
                            }
                            else if (transform.parent.GetComponent<ZhangAi3D_Controller>().hp / oldhp > 0.75)
                            {
                                GetComponent<MeshRenderer>().material = MyColor[6];
                                LiZiColor = ZAMyColor.DanZise;
                            }
                            else if (transform.parent.GetComponent<ZhangAi3D_Controller>().hp / oldhp > 0.625)
                            {
                                GetComponent<MeshRenderer>().material = MyColor[5];
                                LiZiColor = ZAMyColor.Zise;
                            }
                            else if (transform.parent.GetComponent<ZhangAi3D_Controller>().hp / oldhp > 0.5)
                            {
                                GetComponent<MeshRenderer>().material = MyColor[4];
                                LiZiColor = ZAMyColor.Shenlanse;
                            }
                            else if (transform.parent.GetComponent<ZhangAi3D_Controller>().hp / oldhp > 0.375)
                            {
                                GetComponent<MeshRenderer>().material = MyColor[3];
                                LiZiColor = ZAMyColor.qinglanse;
                            }
                            else if (transform.parent.GetComponent<ZhangAi3D_Controller>().hp / oldhp > 0.25)
                            {
                                GetComponent<MeshRenderer>().material = MyColor[2];
                                LiZiColor = ZAMyColor.qinglvse;
                            }
                            else if (transform.parent.GetComponent<ZhangAi3D_Controller>().hp / oldhp > 0.125)
                            {
                                GetComponent<MeshRenderer>().material = MyColor[1];
                                LiZiColor = ZAMyColor.Lvse;
                            }
                            else if(transform.parent.GetComponent<ZhangAi3D_Controller>().hp / oldhp > 0)
                            {
                                GetComponent<MeshRenderer>().material = MyColor[0];
                                LiZiColor = ZAMyColor.Huangse;
                            }
                        }
                        break;
                    case 10:
                        if (!transform.parent.GetComponent<ZhangAi3D_Controller>().isBoLi)
                        {
                            // Steps of roughly 0.11 with the top band at material 8.
                            if (transform.parent.GetComponent<ZhangAi3D_Controller>().hp / oldhp > 0.89)
                            {
                                GetComponent<MeshRenderer>().material = MyColor[8];
                                LiZiColor = ZAMyColor.Hongse;
                            }
                            else if (transform.parent.GetComponent<ZhangAi3D_Controller>().hp / oldhp > 0.78)
                            {
                                GetComponent<MeshRenderer>().material = MyColor[7];
                                LiZiColor = ZAMyColor.HongZise;
                            }
                            else if (transform.parent.GetComponent<ZhangAi3D_Controller>().hp / oldhp > 0.67)
                            {
                                GetComponent<MeshRenderer>().material = MyColor[6];
                                LiZiColor = ZAMyColor.DanZise;
                            }
                            else if (transform.parent.GetComponent<ZhangAi3D_Controller>().hp / oldhp > 0.56)
                            {
                                GetComponent<MeshRenderer>().material = MyColor[5];
                                LiZiColor = ZAMyColor.Zise;
                            }
                            else if (transform.parent.GetComponent<ZhangAi3D_Controller>().hp / oldhp > 0.45)
                            {
                                GetComponent<MeshRenderer>().material = MyColor[4];
                                LiZiColor = ZAMyColor.Shenlanse;
                            }
                            else if (transform.parent.GetComponent<ZhangAi3D_Controller>().hp / oldhp > 0.34)
                            {
                                GetComponent<MeshRenderer>().material = MyColor[3];
                                LiZiColor = ZAMyColor.qinglanse;
                            }
                            else if (transform.parent.GetComponent<ZhangAi3D_Controller>().hp / oldhp > 0.23)
                            {
                                GetComponent<MeshRenderer>().material = MyColor[2];
                                LiZiColor = ZAMyColor.qinglvse;
                            }
                            else if (transform.parent.GetComponent<ZhangAi3D_Controller>().hp / oldhp > 0.12)
                            {
                                GetComponent<MeshRenderer>().material = MyColor[1];
                                LiZiColor = ZAMyColor.Lvse;
                            }
                            else if(transform.parent.GetComponent<ZhangAi3D_Controller>().hp / oldhp > 0)
                            {
                                GetComponent<MeshRenderer>().material = MyColor[0];
                                LiZiColor = ZAMyColor.Huangse;
                            }
                        }
                        break;
                }
                // Levels above 10 use the fixed nine-band chain, except for objects named 16 or
                // 18. Those keep what the earlier steps left: material 9 for a glass parent,
                // otherwise the material they had before the call.
                if (GuanQia > 10 && name != "16" && name != "18")
                {
                        // Glass outranks every hp band in this chain, matching the choice already
                        // made before the switch.
                        if (transform.parent.GetComponent<ZhangAi3D_Controller>().isBoLi)
                        {
                            GetComponent<MeshRenderer>().material = MyColor[9];
                            LiZiColor = ZAMyColor.Bolise;
                        }
                        else if(transform.parent.GetComponent<ZhangAi3D_Controller>().hp / oldhp > 0.9)
                        {
                            // Thresholds run from 0.9 down in steps of 0.1, the same as the
                            // own-controller chain. At level 11, oldhp is 16.5, so hp 12 gives
                            // about 0.73 and material 6.
                            GetComponent<MeshRenderer>().material = MyColor[8];
                            LiZiColor = ZAMyColor.Hongse;
                        }
                        else if(transform.parent.GetComponent<ZhangAi3D_Controller>().hp / oldhp > 0.8)
                        {
                            GetComponent<MeshRenderer>().material = MyColor[7];
                            LiZiColor = ZAMyColor.HongZise;
                        }
                        else if(transform.parent.GetComponent<ZhangAi3D_Controller>().hp / oldhp > 0.7)
                        {
                            GetComponent<MeshRenderer>().material = MyColor[6];
                            LiZiColor = ZAMyColor.DanZise;
                        }
                        else if(transform.parent.GetComponent<ZhangAi3D_Controller>().hp / oldhp > 0.6)
                        {
                            GetComponent<MeshRenderer>().material = MyColor[5];
                            LiZiColor = ZAMyColor.Zise;
                        }
                        else if(transform.parent.GetComponent<ZhangAi3D_Controller>().hp / oldhp > 0.5)
                        {
                            GetComponent<MeshRenderer>().material = MyColor[4];
                            LiZiColor = ZAMyColor.Shenlanse;
                        }
                        else if(transform.parent.GetComponent<ZhangAi3D_Controller>().hp / oldhp > 0.4)
                        {
                            GetComponent<MeshRenderer>().material = MyColor[3];
                            LiZiColor = ZAMyColor.qinglanse;
                        }
                        else if(transform.parent.GetComponent<ZhangAi3D_Controller>().hp / oldhp > 0.3)
                        {
                            GetComponent<MeshRenderer>().material = MyColor[2];
                            LiZiColor = ZAMyColor.qinglvse;
                        }
                        else if(transform.parent.GetComponent<ZhangAi3D_Controller>().hp / oldhp > 0.2)
                        {
                            GetComponent<MeshRenderer>().material = MyColor[1];
                            LiZiColor = ZAMyColor.Lvse;
                        }
                        else if(transform.parent.GetComponent<ZhangAi3D_Controller>().hp / oldhp > 0)
                        {
                            // Lowest band: any positive ratio up to 0.2. Hp of zero or below
                            // leaves the previous material in place.
                            GetComponent<MeshRenderer>().material = MyColor[0];
                            LiZiColor = ZAMyColor.Huangse;
                        }
                }
        }
    }

    /// <summary>
    /// Sets the material and its matching enum value together so they describe the same entry. An
    /// index outside MyColor throws IndexOutOfRangeException before either is changed.
    /// </summary>
    private void ApplyColor(int index, ZAMyColor color)
    {
        GetComponent<MeshRenderer>().material = MyColor[index];
        LiZiColor = color;
    }
}
