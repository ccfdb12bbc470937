using UnityEngine;

public static partial class GameScenes
{
    /// <summary>The prefabs the scripts load by resource path.</summary>
    static void RegisterPrefabs()
    {
        RegisterWheelPrefabs();
        RegisterRunPrefabs();
        RegisterBossPrefabs();
    }
}
