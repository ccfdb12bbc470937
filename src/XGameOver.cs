using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;


public class XGameOver : MonoBehaviour
{
    public GameObject Bth1;
    public GameObject Bth2;
    public GameObject item;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Runs every frame, so any scale tween started elsewhere on Bth1 is overridden by a new
        // shrink-to-zero tween on the next frame.
        Bth1.transform.DOScale(new Vector3(0, 0, 0), 0.5f);
    }

    /// <summary>
    /// UI放大缩小
    /// </summary>
    /// <param name="num"></param>
    void AnimationBig_and_small(int num)
    {
        // Case 0 grows Bth1 back to full size over 0.5 seconds; case 1 and any other value do
        // nothing.
        switch (num)
        {
            case 0:
                Bth1.transform.DOScale(new Vector3(1, 1, 1), 0.5f);
                break;
            case 1:
                
                break;
        }
    }
}
