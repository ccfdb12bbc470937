using UnityEngine;
using UnityEngine.UI;

public static partial class GameScenes
{
    // Zhangai_anim's full size of obstacle type n (the size it scales in to near the craft).
    static readonly Vector3[] ObstacleScale =
    {
        V(68), new Vector3(680, 680, 200), V(200), V(250), new Vector3(700, 700, 300), new Vector3(40, 30, 40), V(1000),
        new Vector3(780, 780, 1000), V(750), V(1), V(420), new Vector3(580, 580, 250), new Vector3(620, 620, 600), V(1050),
        new Vector3(680, 680, 120), new Vector3(600, 600, 800), V(1), V(1), V(0.25f), V(8), new Vector3(580, 580, 500), V(360),
        new Vector3(400, 400, 375), new Vector3(600, 600, 380), V(620), V(630), new Vector3(630, 630, 580), new Vector3(630, 630, 330)
    };

    // Obstacles built of parts (children 99, 912, 913, 914, each a ZhangAierzi hitbox): type -> part count.
    static readonly int[] ObstacleParts = { 0, 0, 0, 0, 0, 0, 0, 0, 0, 2, 0, 4, 0, 3, 0, 0, 0, 0, 0, 0, 2, 2, 2, 4, 2, 2, 3, 4 };

    static Vector3 V(float s) { return Vector3.one * s; }

    static Vector3 Div(Vector3 a, Vector3 b) { return new Vector3(a.x / b.x, a.y / b.y, a.z / b.z); }

    static Material[] sObstacleColors;

    /// <summary>The run's prefabs: the crafts, the 28 obstacle types, power-ups, bullets, HUD coins and icons,
    /// effects, and the scene's own prefab assets under "Run/" (chest, stamina sprite, the five special sets).</summary>
    static void RegisterRunPrefabs()
    {
        for (int n = 0; n <= 12; n++)
        {
            string craft = "Player_" + n;
            Engine.RegisterPrefab("New_Player/" + craft, root =>
            {
                root.transform.localPosition = new Vector3(0, -23.3f, RunStartZ);
                root.transform.localScale = V(6);
                GameObject body = HostTools.Child(root, craft, typeof(MeshRenderer), typeof(Rigidbody));
                body.tag = "Car";
                body.AddComponent<BoxCollider>().size = new Vector3(1, 0.6f, 1.2f);
                HostTools.Child(root, "fire0");
                HostTools.Child(root, "fire1");
                HostTools.Child(root, "jipao/0").transform.localPosition = new Vector3(-0.5f, 0, 0.5f);
                HostTools.Child(root, "jipao/1").transform.localPosition = new Vector3(0.5f, 0, 0.5f);
            });
            Engine.RegisterPrefab("XFire_btl/" + craft + "/00", root =>
            {
                root.AddComponent<btl_matrix>();
                for (int i = 0; i < 2; i++)
                {
                    GameObject b = HostTools.Child(root, i.ToString(), typeof(ZiDan3D_Controller), typeof(MeshRenderer));
                    b.tag = "FX";
                    BoxCollider c = b.AddComponent<BoxCollider>();
                    c.isTrigger = true;
                    c.size = new Vector3(0.6f, 0.6f, 12f);
                }
            });
        }
        for (int n = 0; n < 28; n++)
        {
            int type = n;
            Engine.RegisterPrefab("3DZhangAi_Prefab/PTZA/PTZA" + n.ToString("00"), root => Obstacle(root, type));
        }

        // Power-ups at their full scale: 3, the missile 2, the machine gun 20 (ZhangAi3D_Controller drops them at 0 and
        // grows them to it; the big boss drops them as they are).
        foreach (string p in new[] { "huoli", "gongsu", "DaojuMiss", "jipao", "wudi", "citie", "hpup" })
        {
            float size = p == "jipao" ? 20 : p == "DaojuMiss" ? 2 : 3;
            Engine.RegisterPrefab("3DGame_Prefab/" + p, root =>
            {
                root.tag = "DaoJu";
                root.transform.localScale = V(size);
                root.AddComponent<MeshRenderer>();
                root.AddComponent<DaoJuController>();
                BoxCollider c = root.AddComponent<BoxCollider>();
                c.isTrigger = true;
                c.size = V(6 / size);
            });
        }
        Engine.RegisterPrefab("3DGame_Prefab/SuiKuai", root =>
        {
            root.AddComponent<MeshRenderer>();
            root.AddComponent<Rigidbody>();
        });
        // The HUD coin a picked-up gem turns into (scaled to 65 on the Canvas).
        Engine.RegisterPrefab("3DGame_Prefab/zuanParent", root =>
        {
            root.AddComponent<RectTransform>();
            root.AddComponent<Image>();
            root.AddComponent<BoxCollider>().isTrigger = true;
        });
        Engine.RegisterPrefab("3DGame_Prefab/+1Score", root =>
        {
            root.AddComponent<RectTransform>();
            root.AddComponent<Text>().text = "+1";
            root.AddComponent<CanvasGroup>();
            root.AddComponent<Animator>().defaultState = "AddOneScore";
            root.AddComponent<AddOneScore>();
        });
        Engine.RegisterPrefab("addmoney", root => { });
        foreach (string p in new[] { "ZAdead", "dahuohua", "huifu" })
        {
            Engine.RegisterPrefab(p, root =>
            {
                ParticleSystem.MainModule main = root.AddComponent<ParticleSystem>().main;
                main.loop = false;
                main.duration = 1f;
            });
        }
        // A power-up's countdown icon: four bars and the kind's picture.
        Engine.RegisterPrefab("daojuTime", root =>
        {
            root.AddComponent<RectTransform>();
            root.AddComponent<daojutime>();
            for (int i = 0; i < 4; i++) HostTools.Child(root, "green_BG/" + i, typeof(Image));
            foreach (string k in new[] { "gongsu", "huoli", "jipao", "citie", "wudi" })
                HostTools.Inactive(HostTools.Child(root, "green_BG/" + k, typeof(Image)));
        });

        // The scene's prefab assets.
        Engine.RegisterPrefab("Run/sprite", root =>
        {
            root.AddComponent<Image>();
            root.AddComponent<BoxCollider>().isTrigger = true;
        });
        Engine.RegisterPrefab("Run/BaoXiang", root =>
        {
            root.tag = "BaoXiang";
            root.AddComponent<MeshRenderer>();
            root.AddComponent<Animator>();
            root.AddComponent<BaoXiang_anim>();
            BoxCollider c = root.AddComponent<BoxCollider>();
            c.isTrigger = true;
            c.size = V(12);
        });
        for (int i = 0; i < 5; i++)
        {
            int set = i;
            Engine.RegisterPrefab("Run/GuTi" + i, root => SpecialSet(root, set));
        }
    }

    /// <summary>Obstacle type n: a block of the tube's cross-section (a piece of the wall for the ring types
    /// 2, 3, 5, 19, or parts 99/912/913/914 for the part types), its hp bar, its colour (ZAColor) and its scale-in.</summary>
    static void Obstacle(GameObject root, int n)
    {
        Vector3 s = ObstacleScale[n];
        root.tag = "ZhangAi";
        root.transform.localScale = s * 0.1f;
        root.AddComponent<Zhangai_anim>();
        if (sObstacleColors == null)
        {
            sObstacleColors = new Material[10];
            for (int i = 0; i < 10; i++) sObstacleColors[i] = new Material { name = "ZAColor" + i };
        }
        if (n != 16 && n != 17 && n != 18) HostTools.Child(root, "hp/hp/Image", typeof(Image));
        int parts = ObstacleParts[n];
        if (parts == 0)
        {
            bool ring = n == 2 || n == 3 || n == 5 || n == 19;
            BoxCollider c = root.AddComponent<BoxCollider>();
            c.center = ring ? Vector3.zero : Div(new Vector3(0, -18, 0), s);
            c.size = Div(ring ? V(10) : new Vector3(20, 18, 4), s);
            if (n != 17 && n != 18)
            {
                root.AddComponent<MeshRenderer>();
                root.AddComponent<ZAColor>().MyColor = sObstacleColors;
            }
            return;
        }
        string[] names = { "99", "912", "913", "914" };
        for (int k = 0; k < parts; k++)
        {
            GameObject part = HostTools.Child(root, names[k], typeof(MeshRenderer), typeof(ZhangAierzi));
            part.tag = "ZhangAierzi";
            part.AddComponent<ZAColor>().MyColor = sObstacleColors;
            Quaternion turn = Quaternion.Euler(0, 0, k * 360f / parts);
            part.transform.localPosition = Div(turn * new Vector3(0, -18, 0), s);
            part.transform.localRotation = turn;
            part.AddComponent<BoxCollider>().size = Div(new Vector3(16, 14, 4), s);
        }
    }

    /// <summary>A special set: black fixed blocks (GuTi_ZA) on alternate halves of the tube, a lane free beside each, the
    /// first-run prompt's trigger 100 ahead (the prompt can close before the first block), the missile safe zone over it
    /// and the gate that counts it passed.</summary>
    static void SpecialSet(GameObject root, int set)
    {
        root.AddComponent<XGuTi_ZADeat>();
        Trigger(root, "education", new Vector3(0, 0, -100), new Vector3(60, 60, 4));
        Trigger(root, "GTZA", new Vector3(0, 0, 175), new Vector3(60, 60, 350));
        Trigger(root, "GuTI_ZA_G", new Vector3(0, 0, 350), new Vector3(60, 60, 4));
        for (int i = 0; i < 3; i++)
        {
            GameObject b = HostTools.Child(root, "GuTi_ZA" + i, typeof(MeshRenderer), typeof(GuTi_ZADeat));
            b.tag = "GuTi_ZA";
            b.transform.localPosition = new Vector3(0, (i + set) % 2 == 0 ? -14 : 14, 80 + i * 100);
            b.AddComponent<BoxCollider>().size = new Vector3(30, 26, 6);
        }
    }

    static void Trigger(GameObject root, string tag, Vector3 at, Vector3 size)
    {
        GameObject t = HostTools.Child(root, tag);
        t.tag = tag;
        t.transform.localPosition = at;
        BoxCollider c = t.AddComponent<BoxCollider>();
        c.isTrigger = true;
        c.size = size;
    }
}
