using UnityEngine;

public static partial class GameScenes
{
    /// <summary>What the wheel spawns: the flying coin and the burst it leaves.</summary>
    static void RegisterWheelPrefabs()
    {
        Engine.RegisterPrefab("3DGame_Prefab/ZuanShi3D", root =>
        {
            root.AddComponent<MeshRenderer>();
            root.AddComponent<SphereCollider>().isTrigger = true;
        });
        Engine.RegisterPrefab("jinbiDead", root =>
        {
            ParticleSystem.MainModule main = root.AddComponent<ParticleSystem>().main;
            main.loop = false;
            main.duration = 1f;
        });
    }
}
