using UnityEngine;
using DD;

/// <summary>
/// Shows the banner ad when this scene starts.
/// </summary>
public class MainAI : MonoBehaviour {

	// Use this for initialization
	void Start () {
		DDAd.sInstance.BannerAdShow(true);
	}
}
