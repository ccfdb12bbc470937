/*
 * Plays this object's AudioSource at start if music is on. Whenever static count is set to 1, it
 * enables and plays, or disables and pauses, the source to match IsMusicPlay, then resets count to
 * 0.
 */
using UnityEngine;

public class music_control : MonoBehaviour
{
    public static int count = 0;
    void Start()
    {
        if (GamePref.sInstance.IsMusicPlay == true)
        {
            transform.GetComponent<AudioSource>().Play();
        }

    }

    void Update()
    {

    }
    void FixedUpdate()
    {
        
        if(GamePref.sInstance.IsMusicPlay == true && count == 1)
        {
            transform.GetComponent<AudioSource>().enabled = true;
            transform.GetComponent<AudioSource>().Play();
            count = 0;
        }
        else if (GamePref.sInstance.IsMusicPlay == false && count == 1)
        {
            transform.GetComponent<AudioSource>().enabled = false;
            transform.GetComponent<AudioSource>().Pause();
            count = 0;
        }
    }

}
