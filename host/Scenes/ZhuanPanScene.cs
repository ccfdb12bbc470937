using UnityEngine;
using UnityEngine.UI;

public static partial class GameScenes
{
    /// <summary>The wheel: the wheel itself, the two platform spin buttons under "Canvas/jiazi", the coin
    /// counter with its target Z (the coins fly to it and it eats them), and the claim popup.</summary>
    static void BuildZhuanPan()
    {
        HostTools.Basics();
        ZhuanPanRotate wheel = HostTools.Make<ZhuanPanRotate>("Canvas/ZhuanPan");
        wheel.music = wheel.gameObject.AddComponent<AudioSource>();
        wheel.moneyNum = HostTools.Text("Canvas/zuan/ZuanShiNum");
        GameObject z = HostTools.Make("Canvas/zuan/Z", typeof(ZuanShiRotate), typeof(BoxCollider));
        z.transform.position = new Vector3(-2.2f, 4.6f, -410f);
        z.transform.localScale = Vector3.one * 80f;
        z.GetComponent<BoxCollider>().size = Vector3.one / 80f;
        wheel.Z = z;
        wheel.spinAnd = HostTools.Button("Canvas/jiazi/Spin_And", wheel.OnButtonClick).gameObject;
        wheel.spinIos = HostTools.Button("Canvas/jiazi/Spin_Ios", wheel.OnButtonClick).gameObject;
        wheel.btn = HostTools.Find("Canvas/jiazi");
        TanChuang claim = HostTools.Make<TanChuang>("Canvas/TanChuang");
        HostTools.Button("Canvas/TanChuang/OK", claim.OnMyClick);
        HostTools.Button("Canvas/TanChuang/X2", claim.OnMyClickX2);
    }
}
