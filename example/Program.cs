// The example host: it plays the Unity engine's part for the scripts in src/.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Plays the engine for the scripts: builds scenes, sends lifecycle messages by reflection, moves
/// bodies and answers console commands.
/// </summary>
public static class Program
{
    public static int scene;
    /// <summary>
    /// The current scene's objects in creation order, active or not; that order decides which
    /// component Find or a click reaches first.
    /// </summary>
    public static List<GameObject> objects = new();

    public static void Main()
    {
        Load(0);
        for (string line; !Application.quit && (line = Console.ReadLine()) != null;)
        {
            Console.WriteLine(Command(line));
        }
    }

    /// <summary>
    /// Returns the first T across all objects, inactive ones too, or null if there is none.
    /// </summary>
    public static T Find<T>() => objects.SelectMany(o => o.GetComponents<T>()).FirstOrDefault();

    static GameObject Make(string name, bool active = true)
    {
        objects.Add(new GameObject(name) { activeSelf = active });
        return objects.Last();
    }

    // Builds the scene as the editor would have held it.
    public static void Load(int index)
    {
        scene = index;
        // Clears the pending request first, so LoadAsked does not rebuild the same scene again.
        SceneManager.requested = null;
        objects.Clear();
        if (index == 0)
        {
            var menu = Make("menu").AddComponent<menusc>();
            menu.levelscreen = Make("levelscreen", false);
            menu.ayarscreen = Make("ayarscreen", false);
            menu.ayarscreen.AddComponent<ayarlarsc>();
            menu.ayarscreen.AddComponent<sessc>().muzik = Make("music").AddComponent<AudioSource>();
            Find<AudioSource>().Play();
        }
        else if (index == 4)
        {
            Make("endingscreen").AddComponent<ayarlarsc>();
        }
        else
        {
            var player = Make("player");
            player.AddComponent<Rigidbody2D>();
            player.AddComponent<AudioSource>();
            var kare = player.AddComponent<karesc>();
            kare.speed = 300;
            kare.jumpForce = 400;
            kare.levelupsound = Make("levelupsound").AddComponent<AudioSource>();
            kare.levelupscreen = Make("levelupscreen", false);
            kare.deathscreen = Make("deathscreen", false);
            kare.startscreen = Make("startscreen");
            var camera = Make("camera").AddComponent<cameramanager>();
            camera.transform.position = new(0, 0, -10);
            camera.target = player.transform;
            camera.camSpeed = 0.1f;
            // Levels below 3 get a leveldone target and later ones gamedone; each object is named
            // after its tag, which lets hit find it.
            foreach (var tag in new[] { "zemin", "deathzone", index < 3 ? "leveldone" : "gamedone" })
            {
                Make(tag).tag = tag;
            }
            var keys = Make("keys").AddComponent<tusyapı>();
            kare.pausescreen = keys.pausescreen = Make("pausescreen", false);
            kare.pausescreen.AddComponent<devambutton>().pausescreen = kare.pausescreen;
        }
        // Start reaches only objects that are active at this point, and only after the whole scene
        // exists.
        objects.Where(o => o.activeSelf).ToList().ForEach(o => o.SendMessage("Start"));
    }

    static void LoadAsked()
    {
        if (SceneManager.requested is int index)
        {
            Load(index);
        }
    }

    static void Frames(int count)
    {
        // Each frame runs FixedUpdate and movement only while timeScale is above 0, then Update,
        // then clears the one-frame key and builds any requested scene.
        for (; count > 0; count--)
        {
            var active = objects.Where(o => o.activeSelf).ToList();
            if (Time.timeScale > 0)
            {
                active.ForEach(o => o.SendMessage("FixedUpdate"));
                foreach (var body in active.SelectMany(o => o.GetComponents<Rigidbody2D>()))
                {
                    // This is an explicit Euler step: at velocity x -6 a body moves -6 × 0.02 =
                    // -0.12 per frame, so -0.24 over two frames.
                    body.transform.position.x += body.velocity.x * Time.deltaTime;
                    body.transform.position.y += body.velocity.y * Time.deltaTime;
                }
            }
            active.ForEach(o => o.SendMessage("Update"));
            Input.keyDown = null;
            // A scene load takes effect at the end of the frame, so later frames of the same count
            // run in the new scene.
            LoadAsked();
        }
    }

    // Answers a line with the state that follows, or why it can't be taken.
    public static string Command(string line)
    {
        // The appended space keeps index 1 valid; a missing argument becomes an empty string,
        // which the parsers reject.
        var arg = (line + " ").Split(' ')[1];
        try
        {
            switch (line.Split(' ')[0])
            {
                case "key":
                    // A key lasts one frame; an axis value persists and runs no frame.
                    Input.keyDown = Enum.Parse<KeyCode>(arg);
                    Frames(1);
                    break;
                case "axis":
                    Input.horizontal = float.Parse(arg);
                    break;
                case "frames":
                    Frames(int.Parse(arg));
                    break;
                case "click":
                    // Looks for a public method named exactly arg on active scripts and takes the
                    // first match in object order; the method is invoked with no arguments.
                    var script = objects.Where(o => o.activeSelf).SelectMany(o => o.GetComponents<MonoBehaviour>())
                        .FirstOrDefault(s => s.GetType().GetMethod(arg) != null) ?? throw new Exception("no button " + arg);
                    script.GetType().GetMethod(arg).Invoke(script, null);
                    break;
                case "hit":
                    var thing = objects.Find(o => o.tag == arg) ?? throw new Exception("nothing tagged " + arg);
                    // With no player in the scene, Find returns null and the resulting exception
                    // becomes a can't reply.
                    Find<karesc>().gameObject.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = thing });
                    break;
                default:
                    throw new Exception("unknown command " + line);
            }
            LoadAsked();
        }
        catch (Exception e)
        {
            // Reflection wraps a script's exception in an outer one, so the inner message is shown
            // when there is one.
            return "can't: " + (e.InnerException ?? e).Message;
        }
        var kare = Find<karesc>();
        return $"scene {scene} time {Time.timeScale} shown: {Names(o => o.name.EndsWith("screen"))}"
            + (kare == null ? "" : $" | player {kare.transform.position} velocity {Find<Rigidbody2D>().velocity} scale {kare.transform.localScale.x} isDead {kare.isDead} | camera {Find<cameramanager>().transform.position}")
            + $" | muted: {Names(o => o.GetComponent<AudioSource>() is { mute: true })} | playing: {Names(o => o.GetComponent<AudioSource>() is { isPlaying: true })}";
    }

    /// <summary>
    /// Lists the names of active objects that match, separated by spaces; with no match it is
    /// empty, which leaves two spaces after "shown:".
    /// </summary>
    static string Names(Func<GameObject, bool> which) => string.Join(" ", objects.Where(o => o.activeSelf && which(o)).Select(o => o.name));
}
