/*
 * Drives the stub scene from text: Load rebuilds a camera holding the control scripts plus ball
 * and box clones, and Play turns one input line into one frame. Play reads an optional screen
 * mouse position and key names, holds them, runs GameObject.Frame once and prints time scale,
 * background red and each object's position.
 */
using System;
using System.Linq;
using UnityEngine;

public static class Scene
{
    public static void Main()
    {
        Load();
        while (Console.ReadLine() is { } line)
        {
            Play(line);
        }
    }

    public static void Load()
    {
        GameObject.all.Clear();
        Time.timeScale = 1;
        // With no keys, Hold leaves nothing held, so the first frame sees no key from an earlier
        // run as held.
        Input.Hold();
        var camera = new GameObject("Main Camera");
        camera.transform.position = new Vector3(0, 0, -10);
        Camera.main = camera.AddComponent<Camera>();
        Camera.main.backgroundColor = new Color(0.5f, 0.5f, 0.5f);
        camera.AddComponent<CamMove>().rig = camera.AddComponent<Rigidbody2D>();
        camera.AddComponent<PauseSystem>();
        var spawn = camera.AddComponent<Spawn>();
        // The order here fixes GameObject.all as camera, ball(Clone) at x 0 and box(Clone) at x 3;
        // the prefabs themselves stay unlisted and never run.
        GameObject.all.Add(camera);
        spawn.obj1 = Prefab("ball", 0);
        spawn.obj2 = Prefab("box", 3);
    }

    static GameObject Prefab(string name, float x)
    {
        var prefab = new GameObject(name);
        prefab.AddComponent<Rigidbody2D>();
        prefab.AddComponent<CamFocus>();
        prefab.AddComponent<DragDrop>().moveSpeed = 0.5f;
        prefab.AddComponent<VectorCreate>();
        GameObject.Instantiate(prefab, new Vector3(x, 0, 0), Quaternion.identity);
        return prefab;
    }

    public static void Play(string line)
    {
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries).ToList();
        var mouse = Input.mousePosition;
        // Without two leading numbers the mouse keeps its last position.
        if (words.Count > 1 && float.TryParse(words[0], out var x) && float.TryParse(words[1], out var y))
        {
            mouse = new Vector3(x, y, 0);
            words.RemoveRange(0, 2);
        }
        var unknown = words.Find(w => !Enum.GetNames<KeyCode>().Contains(w, StringComparer.OrdinalIgnoreCase));
        // An unknown key drops the whole line: no frame runs and the mouse stays where it was.
        if (unknown != null)
        {
            Console.WriteLine($"no key is named {unknown}");
            return;
        }
        Input.mousePosition = mouse;
        Input.Hold(words.Select(w => Enum.Parse<KeyCode>(w, true)));
        GameObject.Frame();
        Console.WriteLine($"timeScale {Time.timeScale}, background {Camera.main.backgroundColor.r}");
        foreach (var o in GameObject.all)
        {
            var p = o.transform.position;
            Console.WriteLine($"{o.name} {p.x:0.###} {p.y:0.###} {p.z:0.###}");
        }
    }
}
