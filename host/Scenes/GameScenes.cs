using UnityEngine;

/// <summary>The scenes the scripts load, each built by its builder as the Unity scene would hold it.</summary>
public static partial class GameScenes
{
    public const string Intro = "Film";

    public static void RegisterAll()
    {
        Engine.RegisterScene(Intro, BuildIntro);
        Engine.RegisterScene("main", BuildMain);
        Engine.RegisterScene("ZhuanPan", BuildZhuanPan);
        Engine.RegisterScene("Player_Shop", BuildPlayerShop);
        Engine.RegisterScene("XShop", BuildXShop);
        Engine.RegisterScene("BeiJing_Shop", BuildBeiJingShop);
        Engine.RegisterScene("XGame3D", BuildGame3D);
        RegisterPrefabs();
    }

    /// <summary>The shops "XShop" and "BeiJing_Shop" have no scripts in src/: a plain scene.</summary>
    static void BuildXShop() { HostTools.Basics(); }

    static void BuildBeiJingShop() { HostTools.Basics(); }
}
