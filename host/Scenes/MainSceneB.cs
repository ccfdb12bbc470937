using UnityEngine;
using UnityEngine.UI;

public static partial class GameScenes
{
    static void BuildMainB() { }
}
