/*
 * Drives the example's scenes through Player.Frame in half-second steps and checks what the
 * scripts do to transforms, lights, cameras and the active scene. Load registers the scenes again,
 * builds one under the name "test" with an optional change applied after the builder, and plays
 * one frame so that each behaviour's Start has run. PlayUntil and Play step frames and return the
 * time played, which the timing asserts compare with the scenes' settings.
 */
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.SceneManagement;
using Xunit;

// The jobs, on the start's scenes in half-second frames; one class, as they share the player's state.
public class JobTests
{
    // Plays the first frame of a scene, changed as an Inspector would.
    static void Load(string scene, Action change = null)
    {
        Scenes.Register();
        // Combining the delegates runs the change after the builder, so it can find and alter the
        // objects just built; a null change leaves the builder alone.
        Player.scenes["test"] = Player.scenes[scene] + change;
        SceneManager.LoadScene("test");
        Player.Frame(0.5f);
    }

    static float PlayUntil(Func<bool> done)
    {
        float played = 0f;
        // done is checked before each frame, so the result is the time played before it first
        // held; for example, true at the fifth check gives 2. The 1000 s cap ends a condition that
        // never holds.
        for (; !done() && played < 1000; played += 0.5f) Player.Frame(0.5f);
        return played;
    }

    /// <summary>
    /// seconds falls by 0.5 on each check, so Play(8.5) plays 17 frames, which is 8.5 s.
    /// </summary>
    static void Play(float seconds) => PlayUntil(() => (seconds -= 0.5f) < 0f);

    static GameObject Find(string name) => Player.objects.Find(o => o.name == name);

    static void Near(float x, float y, float z, Vector3 v) => Assert.True(Math.Abs(v.x - x) + Math.Abs(v.y - y) + Math.Abs(v.z - z) < 0.02f, v.ToString());

    // From a to b the short way round, in degrees.
    static float Turn(float a, float b) => ((b - a) % 360f + 540f) % 360f - 180f;

    [Fact]
    public void OnOffSwapsItsChildrenAfter10To300Seconds()
    {
        Load("jewels");
        GameObject on = Find("lamp 1");
        Assert.InRange(PlayUntil(() => !on.activeSelf), 10f, 300f);
        Assert.True(Find("lamp 2").activeSelf);
    }

    [Fact]
    public void BahWandersToAPointOnTheGroundEachWanderTimer()
    {
        Load("meadow");
        NavMeshAgent agent = Find("sheep").GetComponent<NavMeshAgent>();
        Vector3 last = agent.destination;
        Assert.True(last.y == 0 && last.x * last.x + last.z * last.z <= 100);
        // The new destination should come exactly at the wanderTimer of 5 set in the meadow scene.
        Assert.Equal(5f, PlayUntil(() => !agent.destination.Equals(last)));
    }

    [Fact]
    public void LightUpDownAndQuickOnOffPingPongHeightAndIntensity()
    {
        Load("jewels");
        Light light = Find("light").GetComponent<Light>();
        // clicktime is private, so reflection reads it from the light's quickOnOff.
        float clicktime = (float)typeof(quickOnOff).GetField("clicktime", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(light.GetComponent<quickOnOff>());
        Assert.InRange(clicktime, 2.85f, 3.15f);
        for (int frame = 0; frame < 14; frame++, Player.Frame(0.5f))
        {
            // With topHeight 4 and timeMod 1, the lamp is expected to rise and fall between 0 and
            // 4 over 8 s, and the intensity between 0 and clicktime over twice clicktime.
            float height = Time.time % 8, pulse = Time.time % (2 * clicktime);
            Assert.Equal(new Vector3(0, Math.Min(height, 8 - height), 0), Find("lamp").transform.position);
            Assert.Equal(Math.Min(pulse, 2 * clicktime - pulse), light.intensity, 0.001f);
        }
    }

    static void AssertScatter()
    {
        GameObject[] clones = Player.objects.Where(o => o.name.EndsWith("(Clone)")).ToArray();
        for (int jewel = 0; jewel < 4; jewel++) Assert.InRange(clones.Count(c => c.name == jewel + "(Clone)"), jewel < 3 ? 1 : 2, jewel < 3 ? 4 : 9);
        Assert.All(clones, c => Assert.True(c.transform.position is { x: >= -10 and <= 9, y: >= 0 and <= 19, z: >= -10 and <= 9 }));
    }

    [Fact]
    public void MakeDropScattersCopiesAndReloadsWithin50Seconds()
    {
        Load("meadow");
        AssertScatter();
        GameObject drop = Find("drop");
        // A new drop object shows that the scene has been rebuilt.
        Assert.InRange(PlayUntil(() => Find("drop") != drop), 9.5f, 50f);
        AssertScatter();
    }

    [Fact]
    public void MakeZoomGrowsAJewelEachNewTimeForThirtySeconds()
    {
        Load("jewels");
        Transform jewel = Player.objects.Last().transform;
        Assert.Equal(Vector3.zero, jewel.localScale);
        Player.Frame(0.5f);
        Assert.True(jewel.localScale.x > 0 && jewel.position.y < 0 && jewel.rotation.eulerAngles.y > 0);
        // Load's frame, the frame above and these 2.5 s make 3 s, the newTime set in the scene.
        Assert.Equal(2.5f, PlayUntil(() => Player.objects.Last() != jewel.gameObject));
        // Adding 27 s brings the jewel's life to 30 s.
        Assert.Equal(27f, PlayUntil(() => !Player.objects.Contains(jewel.gameObject)));
    }

    [Fact]
    public void NextSceneLoadsItsSceneWhenPIsPressed()
    {
        Load("jewels");
        Player.Frame(0.5f);
        Assert.Equal("test", SceneManager.GetActiveScene().name);
        Player.keys.Add("p");
        Player.Frame(0.5f);
        Player.keys.Clear();
        // GetKeyDown saw p in the frame above; LoadScene only records the scene, which is built at
        // the start of this frame.
        Player.Frame(0.5f);
        Assert.Equal("meadow", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void RotateRotateAroundAndRotatecameraOrbitFacingTheirTargets()
    {
        Load("meadow");
        Play(8.5f);
        Near(9.88f, 0, -1.56f, Find("rotate").transform.position);
        Transform around = Find("rotateAround").transform;
        Near(0, 0, 6, around.position);
        Assert.InRange(Turn(around.rotation.eulerAngles.y, 101.3f), -10, 10);
        Load("jewels");
        Play(89.5f);
        Transform crane = Find("crane").transform;
        Near(8, 6, -8, crane.position);
        Near(27.94f, 315, 0, crane.rotation.eulerAngles);
    }

    [Fact]
    public void SwitchCameraCutsToOneCameraAtATime()
    {
        // The change turns one camera off before the first frame, and the assert expects both to
        // be on after it.
        Load("jewels", () => Find("camera").GetComponent<Camera>().enabled = false);
        Camera[] cameras = Find("director").GetComponent<switchCamera>().cameras;
        Assert.All(cameras, c => Assert.True(c.enabled));
        Play(4.5f);
        for (int frame = 0; frame < 200; frame++, Player.Frame(0.5f)) Assert.Single(cameras, c => c.enabled);
    }

    [Theory]
    [InlineData(90f)]
    public void TreeSwishSwaysThereAndBackAboutItsHeading(float heading)
    {
        Load("meadow", () =>
        {
            // Turning drop off keeps it from reloading the scene, which would replace the tree
            // being watched.
            Find("drop").GetComponent<makeDrop>().enabled = false;
            Find("tree").transform.rotation = Quaternion.Euler(0, heading, 0);
        });
        treeSwish tree = Find("tree").GetComponent<treeSwish>();
        for (int swing = 0; swing < 2; swing++)
        {
            float angleX = tree.angleX;
            PlayUntil(() =>
            {
                Assert.InRange(Turn(heading, tree.transform.rotation.eulerAngles.y), -40, 40);
                return tree.angleX != angleX;
            });
            // Each time angleX changes, the tree's x rotation should have reached the previous
            // angleX to within a degree.
            Assert.InRange(Turn(angleX, tree.transform.rotation.eulerAngles.x), -1, 1);
        }
    }
}
