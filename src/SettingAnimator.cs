using DD;
using UnityEngine;

public class SettingAnimator : MonoBehaviour
{

    Animator ani;

    // Start is called before the first frame update
    void Start()
    {
        ani = GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
        // The state on layer 0 is polled every frame.
        AnimatorStateInfo info = ani.GetCurrentAnimatorStateInfo(0);
        // Once "btn-fan" has fully played, the setting mask is hidden and stops catching clicks,
        // and the ball, or the chosen model where there is no ball, goes back to white.
        if (info.normalizedTime >= 1 && info.IsName("btn-fan"))
        {
            GameObject.Find("Canvas/_main/Buttons/Setting/DescMask_Setting").GetComponent<CanvasGroup>().alpha = 0;
            GameObject.Find("Canvas/_main/Buttons/Setting/DescMask_Setting").GetComponent<CanvasGroup>().blocksRaycasts = false;
            GameObject gameBall = GameObject.Find("Canvas/empty/ball");
            if (!gameBall)
            {
                gameBall = GameObject.Find("Canvas/empty/" + GamePref.sInstance.ChooseName_Player);
            }
            // Accessing material gives this renderer its own material, so only this object is
            // tinted.
            gameBall.GetComponent<MeshRenderer>().material.color = new Color(1, 1, 1);
        }

        // The exact match with 0 only holds on a frame where "btn" is at its very start. The ball
        // (or the chosen model) is dimmed to 30% and the mask blocks input.
        if (info.normalizedTime == 0 && info.IsName("btn"))
        {
            GameObject gameBall = GameObject.Find("Canvas/empty/ball");
            if (!gameBall)
            {
                gameBall = GameObject.Find("Canvas/empty/" + GamePref.sInstance.ChooseName_Player);
            }
            gameBall.GetComponent<MeshRenderer>().material.color = new Color(0.3f, 0.3f, 0.3f);
            GameObject.Find("Canvas/_main/Buttons/Setting/DescMask_Setting").GetComponent<CanvasGroup>().alpha = 1;
            GameObject.Find("Canvas/_main/Buttons/Setting/DescMask_Setting").GetComponent<CanvasGroup>().blocksRaycasts = true;
        }
    }
}
