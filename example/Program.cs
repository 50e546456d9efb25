// The start, a stand-in for the Unity player: it plays a scene and prints what a screen would show.
using System;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.SceneManagement;

// Register only fills Player.scenes with builders, and LoadScene only records the name, so the
// scene is built at the start of the first Player.Frame.
Scenes.Register();
SceneManager.LoadScene(args[0]);
// Each line read from the console is one second of play, and reading stops at the end of input,
// when ReadLine gives null.
for (int second = 1; Console.ReadLine() is string line; second++)
{
    // The words on the line become held keys for the first of the 30 frames only, because the
    // frame loop clears Player.keys after every frame, so a key is down for exactly one frame per
    // line.
    Player.keys.UnionWith(line.Split(' '));
    // Thirty frames of 1/30 s make up the second reported below.
    for (int frame = 0; frame < 30; frame++, Player.keys.Clear())
    {
        Player.Frame(1f / 30);
        // If the named scene isn't registered, Frame logs that and leaves the active scene as it
        // was; at start that is null, so an unknown first scene ends the program here.
        if (SceneManager.GetActiveScene().name == null) return;
    }
    Console.WriteLine($"second {second}, scene {SceneManager.GetActiveScene().name}");
    // Player.objects holds the scene's objects in the order they were made; blanks from
    // Resources.Load are taken out of it, so they are never printed.
    foreach (GameObject shown in Player.objects)
    {
        Transform t = shown.transform;
        Light light = shown.GetComponent<Light>();
        Camera camera = shown.GetComponent<Camera>();
        // The inactive flag reads activeSelf only, so a child of an inactive parent prints without
        // it even though its behaviours don't run.
        Console.WriteLine($"{shown.name}: position {t.position}, rotation {t.rotation.eulerAngles}, scale {t.localScale}"
            + (light == null ? "" : $", intensity {light.intensity:F2}") + (camera == null ? "" : camera.enabled ? ", camera on" : ", camera off")
            + (shown.activeSelf ? "" : ", inactive"));
    }
}

// The scenes, built in code where Unity would read scene files.
public static class Scenes
{
    /// <summary>
    /// The new GameObject adds itself to Player.objects, so each Add call puts one object at (x, y,
    /// z) into the scene being built and returns its new T.
    /// </summary>
    static T Add<T>(string name, float x = 0, float y = 0, float z = 0) where T : Component, new()
    {
        GameObject added = new(name);
        added.transform.position = new(x, y, z);
        return added.AddComponent<T>();
    }

    public static void Register()
    {
        // Each builder runs when Frame loads the scene, after the object list has been cleared.
        Player.scenes["jewels"] = () =>
        {
            Add<makeZoom>("zoom").newTime = 3;
            switchCamera director = Add<switchCamera>("director");
            director.cameras = new[] { Add<Camera>("camera", 0, 2, -12), Add<Camera>("crane", 8, 6, 8) };
            director.cutTime = 5;
            director.cameras[1].gameObject.AddComponent<rotatecamera>().target = new GameObject("centre").transform;
            Add<Light>("light").gameObject.AddComponent<quickOnOff>();
            lightUpDown lamp = Add<lightUpDown>("lamp");
            lamp.topHeight = 4;
            lamp.timeMod = 1;
            // The lamps parent gets two children, with the second one inactive, and the tests
            // expect the two to swap later.
            Transform lamps = Add<OnOff>("lamps").transform;
            new GameObject("lamp 1").transform.parent = lamps;
            GameObject off = new("lamp 2");
            off.transform.parent = lamps;
            off.SetActive(false);
            // The tests show that pressing p here loads the scene named below.
            Add<nextScene>("keys").scene = "meadow";
        };
        Player.scenes["meadow"] = () =>
        {
            makeDrop drop = Add<makeDrop>("drop");
            drop.randomRange = 10;
            // Load gives null when no matching .prefab file exists under Resources beside the
            // program.
            drop.one = Resources.Load<GameObject>("jewels/0");
            drop.two = Resources.Load<GameObject>("jewels/1");
            drop.three = Resources.Load<GameObject>("jewels/2");
            drop.fourMore = Resources.Load<GameObject>("jewels/3");
            bah sheep = Add<NavMeshAgent>("sheep").gameObject.AddComponent<bah>();
            sheep.wanderRadius = 10;
            sheep.wanderTimer = 5;
            treeSwish tree = Add<treeSwish>("tree", 5, 0, 5);
            tree.transform.rotation = Quaternion.Euler(0, 90, 0);
            Add<rotate>("rotate", 10, 0, 0);
            rotateAround around = Add<rotateAround>("rotateAround", 0, 0, -6);
            around.speed = 20;
            around.target = tree.transform;
            Add<nextScene>("keys").scene = "jewels";
        };
    }
}
