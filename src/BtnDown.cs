using UnityEngine;

/// <summary>
/// Press feedback that a click handler adds to its button: the button dips to 90 % and back in
/// 0.2 s, then the component removes itself. A click while it plays adds nothing more.
/// </summary>
public class BtnDown : MonoBehaviour
{
    private Vector3 size;
    private float stime;

    void Awake()
    {
        if (GetComponents<BtnDown>().Length > 1)
        {
            enabled = false;
            Destroy(this);
            return;
        }
        size = transform.localScale;
    }

    void Update()
    {
        stime += Time.unscaledDeltaTime;
        transform.localScale = size * (1 - 0.1f * Mathf.Sin(Mathf.PI * Mathf.Min(stime / 0.2f, 1)));
        if (stime >= 0.2f)
        {
            transform.localScale = size;
            Destroy(this);
        }
    }
}
