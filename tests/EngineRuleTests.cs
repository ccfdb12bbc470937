/*
 * Checks engine behaviour the game scripts depend on: the order of MonoBehaviour messages,
 * coroutine timing, how Instantiate maps references inside a copied hierarchy, when Destroy takes
 * effect, and how an async scene load waits before activation.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>The stand-in's rules the scripts rest on where a job test would not show a fault.</summary>
public class EngineRuleTests : GameTest
{
    class Probe : MonoBehaviour
    {
        public List<string> log = new List<string>();
        public GameObject child;
        void Awake() { log.Add("Awake"); }
        void OnEnable() { log.Add("OnEnable"); }
        void Start() { log.Add("Start"); StartCoroutine(Wait()); }
        /// <summary>
        /// Each update message logs only its first call, so the first six log entries show one
        /// frame's order.
        /// </summary>
        void FixedUpdate() { if (!log.Contains("FixedUpdate")) log.Add("FixedUpdate"); }
        void Update() { if (!log.Contains("Update")) log.Add("Update"); }
        void LateUpdate() { if (!log.Contains("LateUpdate")) log.Add("LateUpdate"); }
        IEnumerator Wait() { yield return new WaitForSeconds(0.1f); log.Add("Resumed"); }
    }

    [Fact]
    public void LifeCycleRunsInUnitysOrderAndCoroutinesResumeOnTime()
    {
        Probe p = new GameObject("p").AddComponent<Probe>();
        Assert.Equal(new[] { "Awake", "OnEnable" }, p.log);
        // Awake and OnEnable ran inside AddComponent; Start and the three updates wait for the
        // first step.
        Engine.Step(1);
        Assert.Equal(new[] { "Awake", "OnEnable", "Start", "FixedUpdate", "Update", "LateUpdate" }, p.log.GetRange(0, 6));
        // The 0.1 s wait counts from the frame in which Start ran, so five steps in all are not
        // yet enough and seven are.
        Engine.Step(4);
        Assert.DoesNotContain("Resumed", p.log);
        Engine.Step(2);
        Assert.Contains("Resumed", p.log);
    }

    [Fact]
    public void InstantiateRemapsInnerReferencesAndDestroyedObjectsTurnNull()
    {
        GameObject root = new GameObject("root");
        Probe p = root.AddComponent<Probe>();
        p.child = new GameObject("c");
        p.child.transform.SetParent(root.transform);
        GameObject copy = Object.Instantiate(root);
        Assert.Equal("root(Clone)", copy.name);
        Probe q = copy.GetComponent<Probe>();
        // A reference to a child inside the copied hierarchy points to the copy's own child, not
        // to the original's.
        Assert.Same(copy.transform.Find("c").gameObject, q.child);
        Object.Destroy(copy);
        // Destroy is deferred: the copy still compares unequal to null until the frame ends, and
        // afterwards it equals null and converts to false.
        Assert.True(copy != null);
        Engine.Step(1);
        Assert.True(copy == null);
        Assert.False(q.child);
    }

    [Fact]
    public void AnAsyncLoadHoldsAtNinetyPercentUntilAllowed()
    {
        Load(GameScenes.Intro, 0);
        AsyncOperation op = SceneManager.LoadSceneAsync("XShop");
        op.allowSceneActivation = false;
        Engine.Step(5);
        // While activation is held, progress stops at 0.9 and the old scene stays active; allowing
        // activation finishes the load within two steps.
        Assert.Equal(0.9f, op.progress, 3);
        Assert.Equal(GameScenes.Intro, ActiveScene);
        op.allowSceneActivation = true;
        Engine.Step(2);
        Assert.True(op.isDone);
        Assert.Equal("XShop", ActiveScene);
    }
}
