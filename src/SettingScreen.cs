using DD;
using UnityEngine;

/// <summary>
/// Fits the page view it sits on ("Canvas/Scroll View") to the screen while enabled.
/// </summary>
public class SettingScreen : MonoBehaviour
{
    void Update()
    {
        GetComponent<RectTransform>().ddexSetSize(new Vector2(DDPositionAt.getScreenW_屏幕宽(true), DDPositionAt.getScreenH_屏幕高(true)));
    }
}
