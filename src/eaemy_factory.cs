/*
 * Spawns enemy1 objects from GamePool, placed at the player's Z position or ahead of it.
 * platoon_ins spawns a batch of three, each rotated about Z by a multiple of an angle chosen by
 * model. It then sets eaemyinsnumber to 1, which blocks further batches. eaemy_ins is the
 * cooldown: it counts 2 s of deltaTime, resets the flag, and asks for the next model-0 batch.
 * oddeaemy spawns a single enemy 300 ahead.
 */
using TDTank;
using UnityEngine;

public class eaemy_factory : MonoBehaviour
{
    /// <summary>
    /// 0 means ready to spawn a batch and 1 means cooling down.
    /// </summary>
    private int eaemyinsnumber = 0; 
    private bool produceOver;
    private float stime;
    private int number1;

    void Start()
    {

    }
    void Update()
    {

    }




    private void eaemy_ins()
    {
        // After the 2 s reset, the platoon_ins call below spawns right away within the same call.
        if (eaemyinsnumber != 0)
        {
            stime += Time.deltaTime;
            if (stime >= 2f)
            {
                stime = 0f;
                eaemyinsnumber = 0;
            }
        }
        platoon_ins(eaemyinsnumber, 0);
    }

    private void platoon_ins(int num,int model)
    {
        if (model == 0)
        {
            if (num == 0)
            {
                // For model 0, i from 1 to 3 gives angles of 45°, 90° and 135°. Model 0 is the
                // only batch placed 500 ahead of the player.
                for (int i = 1; i < 4; i++)
                {
                    GameObject g=GamePool.eaemy1敌机1(this);
                      g.transform.position = new Vector3(0f, 0f, GameObject.Find("Player").transform.position.z + 500f);
                    g.transform.rotation = Quaternion.Euler(0f, 0f, 45 * i);
                }
                eaemyinsnumber = 1;
            }
        }
        else if (model == 1)
        {
            if (num == 0)
            {
                for (int i = 1; i < 4; i++)
                {
                    GameObject g = GamePool.eaemy1敌机1(this);
                    g.transform.position = new Vector3(0f, 0f, GameObject.Find("Player").transform.position.z);
                    // Model 1 gives 135°, 270° and 405°, which is the same as 45°.
                    g.transform.rotation = Quaternion.Euler(0f, 0f, 135 * i);
                }
                eaemyinsnumber = 1;
            }
        }
        else if (model == 2)
        {
            if (num == 0)
            {
                for (int i = 1; i < 4; i++)
                {
                    GameObject g = GamePool.eaemy1敌机1(this);
                    g.transform.position = new Vector3(0f, 0f, GameObject.Find("Player").transform.position.z );
                    // Model 2 gives 225°, 450° and 675°, which equal 90° and 315°.
                    g.transform.rotation = Quaternion.Euler(0f, 0f, 225 * i);
                }
                eaemyinsnumber = 1;
            }
        }
        else if (model == 3)
        {
            if (num == 0)
            {
                for (int i = 1; i < 4; i++)
                {
                    GameObject g = GamePool.eaemy1敌机1(this);
                    g.transform.position = new Vector3(0f, 0f, GameObject.Find("Player").transform.position.z);
                    // Model 3 gives 315°, 630° and 945°, which equal 270° and 225°. A model
                    // outside 0 to 3 spawns nothing and leaves the flag at 0.
                    g.transform.rotation = Quaternion.Euler(0f, 0f, 315 * i);
                }
                eaemyinsnumber = 1;
            }
        }

    }


    public void oddeaemy(int rotanum)
    {
        GameObject g = GamePool.eaemy1敌机1(this);
        // For example, rotanum 3 gives a Z angle of 3 × 45 = 135°.
        g.transform.rotation=Quaternion.Euler(0f, 0f, rotanum * 45f);
        g.transform.position = new Vector3(0f, 0f, GameObject.Find("Player").transform.position.z + 300f);
    }

}
