/*
 * Returns a "+1Score(Clone)" popup to GamePool once its layer-0 animator state has played past its
 * end.
 */
using UnityEngine;
using DG.Tweening;

public class AddOneScore : MonoBehaviour
{
    AnimatorStateInfo ac;
    void Start()
    {

    }
    void Update()
    {
        ac = gameObject.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0);
        if (gameObject.name.Contains("+1Score(Clone)") && ac.normalizedTime > 1)
        {
            GamePool.Despawn(this);
        }
    }
}
