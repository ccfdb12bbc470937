/*
 * When an object tagged Car hits this obstacle while PlayerPengZhuang.iswudi is set, the obstacle
 * is replaced with pooled effects and destroyed. The particle system is recoloured grey and placed
 * at the obstacle's position and rotation. A second effect spawns only when IsMusicPlay is on.
 */
using UnityEngine;
using Newtonsoft.Json.Linq;
using DG.Tweening;
public class GuTi_ZADeat : MonoBehaviour
{
	void Start()
	{

	}

	
	void Update()
	{
		
	}

	private void OnCollisionEnter(Collision collision)
	{
		if (collision.gameObject.tag == "Car" && PlayerPengZhuang.iswudi)
		{
			ParticleSystem go = GamePool.ZAdead障碍碎块(this);
			if (GamePref.sInstance.IsMusicPlay)
			{
				GamePool.SpawnBoLiSui_块碎(this);
			}
            var _col = go.colorOverLifetime;
            var gradient = new Gradient();
            // Fades from dark grey (26 of 255 per channel) to mid grey (103) over each particle's
            // life, with alpha held at 1.
            gradient.SetKeys(new GradientColorKey[] { new GradientColorKey(new Color(26/255.0f, 26 / 255.0f, 26 / 255.0f), 0.0f), new GradientColorKey(new Color(103 / 255.0f, 103 / 255.0f, 103 / 255.0f), 1.0f) }, new GradientAlphaKey[] { new GradientAlphaKey(1.0f, 0.0f), new GradientAlphaKey(1.0f, 1.0f) });

            _col.color = gradient;

            go.transform.position = this.transform.position;
			go.transform.rotation = this.transform.rotation;
			Destroy(this.gameObject);
		}
	}
}
