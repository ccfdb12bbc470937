using TDTank;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Enemy body. It takes damage from player fire, fires when its parent's emeay1move raises control,
/// and destroys the parent when hp runs out.
/// </summary>
public class emeay1 : MonoBehaviour
{
    public GameObject btl;
    internal double hp;
    private double oldhp;
    private float stime;
    public ParticleSystem lizi;
    public Image hp_image;
    private int btl_num = 0;
    void Start()
    {
        // Max hp grows with the level. For example, level 3 gives 8 hp, and oldhp keeps that maximum
        // for the health bar.
        hp = 5 + GamePref.sInstance.CurrentLevel;
        oldhp = hp;
    }


    void Update()
    {

    }
    private void FixedUpdate()
    {
        // This ratio is only meaningful while oldhp is not zero. After hits it can go below 0.
        hp_image.fillAmount = (float)(hp / oldhp);
        attack(transform.parent.GetComponent<emeay1move>().control);
    }

    private void attack(bool op)
    {
        if (op)
        {
            // Inside the op branch, control is the same flag that set op, so this reset is only
            // reached if control changed between the two reads.
            if (!transform.parent.GetComponent<emeay1move>().control)
            {
                btl_num = 0;
            }
            GameObject g = GamePool.emeaybtl敌人子弹1(this);
             g.AddComponent<btl1move>();
            // The bullet is parented next to the "eaemy1btl" object and keeps its world pose. That
            // object has to exist in the scene.
            g.transform.SetParent(GameObject.Find("eaemy1btl").transform.parent, true);
            g.transform.position = transform.position;
            g.transform.rotation = transform.rotation;
            btl_num = 1;
        }
        // Death is checked every physics step, so a collision with "Car" that sets hp to 0 is
        // acted on in the next FixedUpdate; the component is then switched off so the frame's
        // later fixed steps do not repeat it before the destroy.
        if (hp <= 0.0)
        {
                Instantiate<ParticleSystem>(lizi, transform.position, transform.rotation);
            if (GamePref.sInstance.IsMusicPlay)
            {
                AudioSource a = GamePool.BossDead大佬死亡音乐(this);
                a.volume = 0.2f;
            }
           
            Destroy(transform.parent.transform.gameObject);
            enabled = false;
        }
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "FX")
        {
            //主炮火力
            transform.parent.Find("hp").gameObject.SetActive(true);
            // Each tag subtracts a different damage source, and the hp bar is shown on the first
            // hit.
            hp -= GameUpdateCenter.GetFire火力();
        }
        if (other.gameObject.tag == "miss")
        {
            transform.parent.Find("hp").gameObject.SetActive(true);
            hp -= GameUpdateCenter.Playermiss导弹道具伤害(GamePref.sInstance.missLevel);
        }
        if (other.gameObject.tag == "playbtl")
        {
            transform.parent.Find("hp").gameObject.SetActive(true);
            hp -= GameUpdateCenter.Playerjipao机炮道具伤害(GamePref.sInstance.jipaoHurtLevel);
        }

    }
    private void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.tag == "Car")
        {
            hp = 0.0;
        }
    }
}
