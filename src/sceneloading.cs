using UnityEngine;
using UnityEngine.SceneManagement;

public class sceneloading : MonoBehaviour {

    // Use this for initialization
    void Start () {
        // Starts loading the game scene at once but holds activation, so it stays unswitched until
        // loading() is called.
        async = SceneManager.LoadSceneAsync("XGame3D");
        async.allowSceneActivation = false;
    }
	
	// Update is called once per frame
	void Update () {

        Debug.Log("j++" + async.progress);

    }

    /// <summary>
    /// Lets the preloaded scene activate; async progress stops at 0.9 until this is set.
    /// </summary>
    public void loading() {
        async.allowSceneActivation = true;
    }

    public AsyncOperation async;
}
