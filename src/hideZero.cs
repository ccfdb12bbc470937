using UnityEngine;

public class hideZero : MonoBehaviour {

    // Use this for initialization
    void Start()
    {
        // Hides UP when the previous level number would show as 0, i.e. on level 1.
        if (GamePref.sInstance.CurrentLevel - 1 == 0)
        {
            UP.SetActive(false);
        }

    }

    // Update is called once per frame
    void Update () {
	
	}
    //对于UP的隐藏
    public GameObject UP;
}
