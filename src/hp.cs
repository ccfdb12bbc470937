using UnityEngine;
using UnityEngine.UI;
public class hp : MonoBehaviour
{
    public Image me;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Updates the bar only while the chosen player model exists at this path, checked with a
        // scene search every frame.
        if (GameObject.Find("Player/3DThreeCamera/" + GamePref.sInstance.ChooseName_Player + "/" + GamePref.sInstance.ChooseName_Player))
        {
            // Fill is current HP over the max HP for the current HP level.
            me.fillAmount = (float)((PlayerPengZhuang.hp) / GameUpdateCenter.PlayerHp玩家Hp(GamePref.sInstance.PlayerHpLevel));
        }
       
    }
}
