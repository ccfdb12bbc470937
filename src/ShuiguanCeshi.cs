using UnityEngine;

public class ShuiguanCeshi : MonoBehaviour
{
    public MeshRenderer[] SHuiguan;//水关的模型
    Material shuiguantietu;//水关的贴图
    public Material[] tietu;//赋值用

    int i = 0;//测试 通过按键赋值改变材质球

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// 按键
    /// </summary>
    public void anniu切换图片()
    {
        // Both models get the same material; tietu needs at least 20 entries, since the index runs
        // 0 to 19 and then wraps.
        SHuiguan[0].material = tietu[i];
        SHuiguan[1].material = tietu[i];
        i++;
        if(i>19)
        {
            i = 0;
        }
    }

}
