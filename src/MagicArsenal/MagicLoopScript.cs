/*
 * Keeps replaying `chosenEffect` at this object's position and rotation. Each copy lives for
 * `loopTimeLimit` seconds and is destroyed before the next one spawns, so normally one copy exists
 * at a time.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


namespace MagicArsenal
{
    public class MagicLoopScript : MonoBehaviour
    {
        public GameObject chosenEffect;
        public float loopTimeLimit = 2f;

        // Start is called before the first frame update
        void Start()
        {
            PlayEffect();
        }

        public void PlayEffect()
        {
            StartCoroutine("EffectLoop");
        }

        IEnumerator EffectLoop()
        {
            GameObject effectPlayer = Instantiate(chosenEffect, transform.position, transform.rotation);
            yield return new WaitForSeconds(loopTimeLimit);
            Destroy(effectPlayer);
            // Starts a fresh coroutine instead of looping here, and the current one then ends.
            PlayEffect();
        }
    }
}
