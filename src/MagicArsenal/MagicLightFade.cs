/*
 * Dims its object's Light linearly to zero over life seconds, then destroys the object if
 * killAfterLife is set.
 */
using UnityEngine;

namespace MagicArsenal
{
public class MagicLightFade : MonoBehaviour {

	Light li;
	float initIntensity;

	[Header ("Seconds to dim the light")]
	public float life = 0.2f;
	public bool killAfterLife = true;// Kill the gameObject after it is done

	void Start () {

		if ( gameObject.GetComponent<Light>() ) {
			li = gameObject.GetComponent<Light>();
			initIntensity = li.intensity;
		}else
		{
			Debug.Log ("No light object found on " + gameObject.name);
		}
	}

	void Update () {

		if ( gameObject.GetComponent<Light>() ) {

			// Removes a deltaTime/life share of the starting intensity each frame. With life 0.2
			// at 60 fps, that is about 8% per frame, reaching zero after about 12 frames.
			li.intensity -= initIntensity * ( Time.deltaTime / life );

			if ( killAfterLife && li.intensity <= 0 ) {

				Destroy ( gameObject );
			}
		}
	}
}
}
