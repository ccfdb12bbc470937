/*
 * Drives the MagicArsenal effect scripts and the small test scripts through frames, then checks
 * what they spawn, move, fade, switch and destroy. Prefab fields get assets made by Asset, and UI
 * fields get objects made with HostTools. Time advances in steps of 0.02 s, so every duration
 * below is a step count: Seconds(0.5f) runs 25 steps. Press holds a key for one frame and releases
 * it on the next, so key-down and key-up fall on separate frames.
 */
using System;
using System.Linq;
using MagicArsenal;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The effect scripts and the small test scripts: no scene of the game holds them, so each test
/// puts them on objects of its own, fields set as the inspector would, and runs frames.
/// </summary>
public class EffectsTests : GameTest
{
    // A prefab asset (outside the scene), as an inspector field would point at one.
    static GameObject Asset(string name, Action<GameObject> build = null)
    {
        // The prefab is registered first so that Resources.Load finds it under the same Effects/
        // path.
        Engine.RegisterPrefab("Effects/" + name, p => { if (build != null) build(p); });
        return Resources.Load<GameObject>("Effects/" + name);
    }

    static void Press(KeyCode key)
    {
        Input.SetKey(key, true);
        Engine.Step(1);
        Input.SetKey(key, false);
        Engine.Step(1);
    }

    [Fact]
    public void MagicEffectsFadeLoopAndSpin()
    {
        Light light = new GameObject("Flash").AddComponent<Light>();
        light.intensity = 2f;
        light.gameObject.AddComponent<MagicLightFade>().life = 0.2f;
        MagicLoopScript loop = new GameObject("Loop").AddComponent<MagicLoopScript>();
        loop.transform.position = new Vector3(1, 2, 3);
        loop.loopTimeLimit = 0.5f;
        loop.chosenEffect = Asset("Spark");
        MagicRotation local = new GameObject("Local").AddComponent<MagicRotation>();
        MagicRotation world = new GameObject("World").AddComponent<MagicRotation>();
        Quaternion tilt = Quaternion.Euler(0, 0, 90);
        local.transform.rotation = world.transform.rotation = tilt;
        local.rotateVector = world.rotateVector = new Vector3(0, 90, 0);
        world.rotateSpace = MagicRotation.spaceEnum.World;

        // Five steps are 0.1 s, half of the light's 0.2 s life, so its intensity of 2 has halved
        // to 1. By then the loop script has made its first Spark clone at its own position.
        Engine.Step(5);
        Assert.Equal(1f, light.intensity, 3);
        GameObject first = GameObject.Find("Spark(Clone)");
        Assert.Equal(new Vector3(1, 2, 3), first.transform.position);
        // At 30 steps (0.6 s) the light has outlived its life and is destroyed, and the loop has
        // replaced its first clone, leaving exactly one clone alive.
        Seconds(0.5f);
        Assert.True(light == null && first == null);
        Assert.Equal(1, Count("Spark(Clone)"));
        GameObject second = GameObject.Find("Spark(Clone)");
        Seconds(0.5f);
        Assert.True(second == null);
        Assert.Equal(1, Count("Spark(Clone)"));
        // The steps add up to 5 + 25 + 25 + 20 = 75. The local spin is applied after the tilt and
        // the world spin before it, so the two expected rotations differ only in the order of
        // multiplication.
        Seconds(0.4f);
        // 1.5 s at 90 degrees a second, about the object's own up or the world's.
        Assert.True(Quaternion.Angle(tilt * Quaternion.Euler(0, 135, 0), local.transform.rotation) < 0.5f);
        Assert.True(Quaternion.Angle(Quaternion.Euler(0, 135, 0) * tilt, world.transform.rotation) < 0.5f);
    }

    [Fact]
    public void BeamFollowsThePointerWhileHeldAndKeysSwitchBeams()
    {
        // The camera sits at z = -10, and the front face of the wall at z = 9.5 is the only
        // collider the pointer ray can hit at first.
        HostTools.Basics().transform.position = new Vector3(0, 0, -10);
        GameObject wall = new GameObject("Wall");
        wall.AddComponent<BoxCollider>().size = new Vector3(20, 20, 1);
        wall.transform.position = new Vector3(0, 0, 10);
        MagicBeamScript beam = new GameObject("Beams").AddComponent<MagicBeamScript>();
        beam.transform.position = new Vector3(3, 0, 0);
        beam.beamLineRendererPrefab = new[] { Asset("BeamA", p => p.AddComponent<LineRenderer>()), Asset("BeamB", p => p.AddComponent<LineRenderer>()) };
        beam.beamStartPrefab = new[] { Asset("StartA"), Asset("StartB") };
        beam.beamEndPrefab = new[] { Asset("EndA"), Asset("EndB") };
        Text beamName = beam.textBeamName = HostTools.Text("Canvas/BeamName");
        Slider offset = beam.endOffSetSlider = HostTools.Make<Slider>("Canvas/EndOffset");
        Slider speed = beam.scrollSpeedSlider = HostTools.Make<Slider>("Canvas/ScrollSpeed");
        offset.maxValue = 5;
        speed.maxValue = 20;
        // After one step the first beam's name is shown and the sliders hold their starting
        // values: end offset 1 and scroll speed 8.
        Engine.Step(1);
        Assert.Equal("BeamA", beamName.text);
        Assert.Equal(1f, offset.value);
        Assert.Equal(8f, speed.value);

        // The pointer at the screen's centre: the camera's ray meets the wall at (0, 0, 9.5).
        Input.mousePosition = new Vector3(540, 960, 0);
        Input.SetMouseButton(0, true);
        Engine.Step(1);
        // The beam starts at the script's position. Its end lies on the line toward the hit point:
        // 9.5 / d.z is how far along d the line reaches z = 9.5, and the end offset of 1 pulls it
        // back from there.
        Vector3 start = beam.transform.position, d = (new Vector3(0, 0, 9.5f) - start).normalized;
        LineRenderer line = GameObject.Find("BeamA(Clone)").GetComponent<LineRenderer>();
        Vector3 end = start + d * (9.5f / d.z - 1f);
        Assert.Equal(start, line.GetPosition(0));
        Assert.True(Vector3.Distance(end, line.GetPosition(1)) < 1e-3f);
        Assert.Equal(start, GameObject.Find("StartA(Clone)").transform.position);
        Assert.True(Vector3.Distance(end, GameObject.Find("EndA(Clone)").transform.position) < 1e-3f);
        // The texture's x scale is the beam's length divided by 3.
        Assert.Equal(Vector3.Distance(start, end) / 3f, line.sharedMaterial.mainTextureScale.x, 3);

        // The sliders' change events; a block in the beam's way stops it short.
        offset.value = 2;
        beam.UpdateEndOffset();
        speed.value = 10;
        beam.UpdateScrollSpeed();
        GameObject block = new GameObject("Block");
        block.AddComponent<BoxCollider>();
        // A unit box centred at z = 4.75 has its front face at z = 4.25. The beam now stops there,
        // and with the offset raised to 2 it ends two units short of that face.
        block.transform.position = new Vector3(1.5f, 0, 4.75f);
        float scroll = line.sharedMaterial.mainTextureOffset.x;
        Engine.Step(1);
        Assert.True(Vector3.Distance(start + d * (4.25f / d.z - 2f), line.GetPosition(1)) < 1e-3f);
        // Each frame the texture offset drops by speed times step: 10 × 0.02 = 0.2.
        Assert.Equal(scroll - 0.2f, line.sharedMaterial.mainTextureOffset.x, 3);

        Input.SetMouseButton(0, false);
        Engine.Step(1);
        Assert.Equal(0, Count("BeamA(Clone)") + Count("StartA(Clone)") + Count("EndA(Clone)"));

        // D and RightArrow step forward, and A and LeftArrow step back, wrapping over the two
        // beams. The extra A lands on BeamB, which the next hold then fires.
        Press(KeyCode.D);
        Assert.Equal("BeamB", beamName.text);
        Press(KeyCode.RightArrow);
        Assert.Equal("BeamA", beamName.text);
        Press(KeyCode.LeftArrow);
        Assert.Equal("BeamB", beamName.text);
        Press(KeyCode.A);
        Assert.Equal("BeamA", beamName.text);
        Press(KeyCode.A);
        Input.SetMouseButton(0, true);
        Engine.Step(1);
        Assert.NotNull(GameObject.Find("BeamB(Clone)"));
        Assert.False(Engine.QuitRequested);
        Press(KeyCode.Escape);
        Assert.True(Engine.QuitRequested);
    }

    [Fact]
    public void CsFiresTheShotOfItsLevelAtItsRateAndFuHuoCsEveryStep()
    {
        cs gun = new GameObject("Gun").AddComponent<cs>();
        // Each Shot prefab sits at (i, 5, 0), so a clone found at (0, 5, 0) was made at the
        // prefab's own place. The Piece clones appear at the phoenix's position instead.
        gun.Buttle = Enumerable.Range(0, 8).Select(i => Asset("Shot" + i, p => p.transform.position = new Vector3(i, 5, 0))).ToArray();
        FuHuoCs phoenix = new GameObject("Phoenix").AddComponent<FuHuoCs>();
        phoenix.transform.position = new Vector3(0, 1, 0);
        phoenix.p = Asset("Piece");

        // 2.1 s is 105 steps. The test expects five Shot0 clones and one Piece per step, 105 in
        // all.
        Seconds(2.1f);
        Assert.Equal(5, Count("Shot0(Clone)"));
        Assert.Equal(new Vector3(0, 5, 0), GameObject.Find("Shot0(Clone)").transform.position);
        Assert.Equal(105, Count("Piece(Clone)"));
        Assert.Equal(new Vector3(0, 1, 0), GameObject.Find("Piece(Clone)").transform.position);

        // Level 25 fires Shot2; a frequency under the 0.1 s floor fires at the floor (6 steps of 0.02f reach it).
        PlayInformation.Btl_Speed_Level = 25;
        PlayInformation.BtlFrequency = 0.05;
        // 1.2 s is 60 steps. At one shot per 6 steps that gives 60 / 6 = 10 shots of Shot2, while
        // the earlier Shot0 clones remain.
        Seconds(1.2f);
        Assert.Equal(10, Count("Shot2(Clone)"));
        Assert.Equal(5, Count("Shot0(Clone)"));
    }

    [Fact]
    public void CssDestroysOneOfItsTenCubesEveryTwoSeconds()
    {
        new GameObject("Spawner").AddComponent<css>().cube2 = Asset("Cube");
        // All ten cubes exist after the first step, and from then one goes every 2 s: nine remain
        // at 2.1 s, eight at 4.1 s and none by 20.5 s.
        Engine.Step(1);
        Assert.Equal(10, Count("Cube(Clone)"));
        Seconds(2.1f);
        Assert.Equal(9, Count("Cube(Clone)"));
        Seconds(2f);
        Assert.Equal(8, Count("Cube(Clone)"));
        Seconds(16.4f);
        Assert.Equal(0, Count("Cube(Clone)"));
    }

    [Fact]
    public void CsssMovesAndOnCollisionGivesCubeARigidbodyAndDestroys03E()
    {
        GameObject mover = new GameObject("Mover", typeof(BoxCollider), typeof(Rigidbody), typeof(csss));
        GameObject cube = new GameObject("cube", typeof(BoxCollider));
        GameObject other = new GameObject("03E", typeof(BoxCollider));
        cube.transform.position = new Vector3(10, 0, 0);
        other.transform.position = new Vector3(20, 0, 0);

        // In 6 steps the mover has travelled 12 units, 2 a step, past the cube at x = 10, whose
        // collision gave it a Rigidbody. The object named 03E is still present at this point.
        Engine.Step(6);
        Assert.Equal(12f, mover.transform.position.x, 3);
        Assert.NotNull(cube.GetComponent<Rigidbody>());
        Assert.True(other != null);
        // Five steps later 03E is gone, and the cube still has one Rigidbody rather than one per
        // contact.
        Engine.Step(5);
        Assert.True(other == null);
        Assert.Single(cube.GetComponents<Rigidbody>());
        // Hit again, it keeps its one Rigidbody.
        cube.transform.position = mover.transform.position + new Vector3(3, 0, 0);
        Engine.Step(3);
        Assert.Single(cube.GetComponents<Rigidbody>());
    }

    [Fact]
    public void ShuiguanButtonCyclesTheTubeTexturesAndBossCsShowsItsBoss()
    {
        ShuiguanCeshi tubes = new GameObject("Tubes").AddComponent<ShuiguanCeshi>();
        tubes.SHuiguan = new[] { new GameObject("TubeL").AddComponent<MeshRenderer>(), new GameObject("TubeR").AddComponent<MeshRenderer>() };
        tubes.tietu = Enumerable.Range(0, 20).Select(i => new Material { name = "Tube" + i }).ToArray();
        HostTools.Button("Canvas/Switch", tubes.anniu切换图片);
        Xmain.bossNum = 2;
        GameObject[] bosses = Enumerable.Range(0, 3).Select(i => HostTools.Inactive(new GameObject("Boss" + i))).ToArray();
        new GameObject("Bosses").AddComponent<Boss_cs>().boss = bosses;
        Engine.Step(1);
        // After the first step only the boss whose index equals Xmain.bossNum is active.
        Assert.Equal(new[] { false, false, true }, bosses.Select(b => b.activeSelf));

        Click("Canvas/Switch");
        Assert.Same(tubes.tietu[0], tubes.SHuiguan[0].sharedMaterial);
        Assert.Same(tubes.tietu[0], tubes.SHuiguan[1].sharedMaterial);
        // There are twenty materials. The first click put index 0 on both tubes, 19 more reach
        // index 19, and the next click wraps back to 0.
        for (int i = 0; i < 19; i++) Click("Canvas/Switch");
        Assert.Same(tubes.tietu[19], tubes.SHuiguan[1].sharedMaterial);
        Click("Canvas/Switch");
        Assert.Same(tubes.tietu[0], tubes.SHuiguan[0].sharedMaterial);
    }
}
