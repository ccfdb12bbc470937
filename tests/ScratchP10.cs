using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using Xunit.Abstractions;

public class ScratchP10 : GameTest
{
    readonly ITestOutputHelper o;
    public ScratchP10(ITestOutputHelper o) { this.o = o; }

    static GameObject craft;
    static void Dev()
    {
        HostTools.Basics();
        GameObject player = new GameObject("Player");
        PlayerController3D pc = player.AddComponent<PlayerController3D>();
        pc.enabled = false;
        GameObject cam = new GameObject("3DThreeCamera");
        cam.transform.SetParent(player.transform, false);
        pc.threeCamera = cam.AddComponent<Camera>();
        cam.AddComponent<Camerrota>().enabled = false;
        GameObject root = new GameObject("Player_3"); root.transform.SetParent(cam.transform, false);
        craft = new GameObject("Player_3"); craft.transform.SetParent(root.transform, false);
        craft.transform.localPosition = new Vector3(0, -23.3f, 0);
        craft.tag = "Car"; craft.layer = 8;
        craft.AddComponent<BoxCollider>().size = new Vector3(5, 5, 5);
        craft.AddComponent<Rigidbody>().isKinematic = true;
        craft.AddComponent<PlayerPengZhuang>().enabled = false;
        typeof(PlayerController3D).GetField("player", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(pc, root);
    }

    [Theory]
    [InlineData("Boss/bigboss0")]
    [InlineData("Boss/boss4")]
    [InlineData("Boss/boss3")]
    [InlineData("Boss/boss5")]
    [InlineData("Boss/small_boss")]
    public void Run(string path)
    {
        Engine.RegisterScene("p10dev", Dev);
        var sw = new StringWriter(); var old = Console.Out; Console.SetOut(sw);
        try
        {
            Load("p10dev");
            GamePref.sInstance.ChooseName_Player = "Player_3";
            UnityEngine.Random.InitState(3); GamePref.sInstance.boss_run = 3;
            var boss = (GameObject)UnityEngine.Object.Instantiate(Resources.Load<GameObject>(path), new Vector3(0, 0, 1000), Quaternion.identity);
            GameObject player = GameObject.Find("Player");
            for (int i = 0; i < 3000; i++)
            {
                player.transform.position += new Vector3(0, 0, 4); Engine.Step(1);
                if (i % 100 == 0) Console.WriteLine("t " + i + " hp " + PlayerPengZhuang.hp.ToString("0.00") + " boss " + (boss ? boss.transform.position.z - player.transform.position.z + " rot " + boss.transform.eulerAngles.z.ToString("0") : "gone") + " objs " + string.Join(",", System.Linq.Enumerable.Select(System.Linq.Enumerable.Take(System.Linq.Enumerable.Where(SceneManager.GetActiveScene().GetRootGameObjects(), g => g.name != "Player" && g.name != "Main Camera" && g.name != "EventSystem"), 12), g => g.name)));
            }
        }
        finally { Console.SetOut(old); }
        string log = sw.ToString();
        var seen = new System.Collections.Generic.HashSet<string>();
        foreach (string l in log.Split('\n')) if (seen.Add(l.Trim()) && seen.Count < 120) o.WriteLine(l);
    }
}
public class ScratchP10b : GameTest
{
    readonly ITestOutputHelper o;
    public ScratchP10b(ITestOutputHelper o) { this.o = o; }
    [Fact]
    public void Level3()
    {
        var sw = new StringWriter(); var old = Console.Out; Console.SetOut(sw);
        try
        {
            GamePref.sInstance.CurrentLevel = 3;
            GamePref.sInstance.IsOneFilm = false;
            UnityEngine.Random.InitState(5);
            Load("XGame3D");
            PlayerPengZhuang.iswudi = true;
            Input.SetMouseButton(0, true);
            GameObject player = GameObject.Find("Player");
            for (int i = 0; i < 4000; i++)
            {
                Engine.Step(1);
                if (i % 100 == 0) Console.WriteLine("t " + i + " z " + player.transform.position.z + " hp " + PlayerPengZhuang.hp.ToString("0.00") + " objs " + string.Join(",", System.Linq.Enumerable.Select(System.Linq.Enumerable.Where(SceneManager.GetActiveScene().GetRootGameObjects(), g => g.name.Contains("boss") || g.name.Contains("5(") || g.name.Contains("eaemy")), g => g.name)));
            }
        }
        finally { Console.SetOut(old); }
        string log = sw.ToString();
        var seen = new System.Collections.Generic.HashSet<string>();
        foreach (string l in log.Split('\n')) if (seen.Add(l.Trim()) && seen.Count < 150) o.WriteLine(l);
    }
}
