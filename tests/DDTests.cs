/*
 * Checks two DD helpers directly: DDPool's reuse of despawned instances, with the OnSpawned and
 * OnDespawned messages it sends, and the scene-wide lookup of objects by a slash path that also
 * reaches inactive ones.
 */
using DD;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>Rules of the DD framework the jobs rest on that the jobs' own tests would not catch.</summary>
public class DDTests : GameTest
{
    /// <summary>
    /// Counts the pool's messages so each spawn or despawn call can be checked to send its message
    /// once.
    /// </summary>
    class PoolProbe : MonoBehaviour
    {
        public int spawned, despawned;
        void OnSpawned() { spawned++; }
        void OnDespawned() { despawned++; }
    }

    [Fact]
    public void PoolReusesADespawnedInstanceAndSendsOnSpawned()
    {
        Engine.RegisterPrefab("Pool/Pooled", p => p.AddComponent<PoolProbe>());
        Scene scene = SceneManager.GetActiveScene();
        GameObject a = DDPool.SpawnGO(scene, "Pool/Pooled");
        PoolProbe probe = a.GetComponent<PoolProbe>();
        Assert.Equal(1, probe.spawned);
        a.transform.position = new Vector3(5, 0, 0);
        // Despawning deactivates the object and sends OnDespawned but keeps it for reuse; the
        // position set before it is cleared on the next spawn, as the check after the respawn
        // shows.
        DDPool.Despawn(a.transform);
        Assert.False(a.activeSelf);
        Assert.Equal(1, probe.despawned);

        GameObject b = DDPool.SpawnGO(scene, "Pool/Pooled");
        Assert.Same(a, b);
        Assert.True(b.activeSelf);
        Assert.Equal(2, probe.spawned);
        Assert.Equal(Vector3.zero, b.transform.position);
        // With the reused instance active again, the pool has nothing idle to hand out, so a
        // further spawn builds a new object.
        Assert.NotSame(b, DDPool.SpawnGO(scene, "Pool/Pooled"));

        // A despawned instance destroyed meanwhile (as a scene change does) is not handed out.
        DDPool.Despawn(b.transform);
        Object.Destroy(b);
        // Destroy takes effect only at the end of a frame, so one step runs before spawning again.
        Engine.Step(1);
        GameObject c = DDPool.SpawnGO(scene, "Pool/Pooled");
        Assert.True(c != null && c.activeSelf);
    }

    [Fact]
    public void FindDescendantFindsInactiveObjectsByPath()
    {
        GameObject button = HostTools.Make("Canvas/Panel/Button");
        HostTools.Inactive(HostTools.Find("Canvas/Panel"));
        GameObject ok = HostTools.Make("Popup/Ok");
        HostTools.Inactive(HostTools.Find("Popup"));
        Scene scene = SceneManager.GetActiveScene();

        // A path is matched as a chain of parent-child names that may start at any depth and pass
        // through inactive parents; skipping a level, as Canvas/Button does, gives null.
        Assert.Same(button.transform, scene.ddexFindDescendant("Canvas/Panel/Button"));
        Assert.Same(button, DDTransform.ddexFindDescendantGO(scene, "Panel/Button"));
        Assert.Same(ok, scene.ddexFindDescendantGO("Popup/Ok"));
        Assert.Null(scene.ddexFindDescendant("Canvas/Button"));
    }
}
