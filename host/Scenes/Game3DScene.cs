using UnityEngine;
using UnityEngine.UI;

public static partial class GameScenes
{
    static void BuildGame3D()
    {
        HostTools.Basics();
    }
}
