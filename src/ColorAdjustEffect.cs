using UnityEngine;

/// <summary>
/// The camera's colour-adjust image effect. Nothing is drawn here, so it only keeps its setting.
/// </summary>
public class ColorAdjustEffect : MonoBehaviour
{
    public float saturation = 1;
}
