// Часть плеера Unity: открывает сцену, крутит кадры и переводит команды (по одной в строке) в ввод.
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Drives the scene from text commands. Each accepted command sets input or calls into the scene,
/// then runs frames through Step. A rejected command prints a message and runs no frame.
/// </summary>
public static class Host
{
    // Ползунки сцены и то, что сцена на них повесила
    public static readonly Dictionary<GameObject, Action<float>> Sliders = new Dictionary<GameObject, Action<float>>();

    public static void Main(string[] args)
    {
        // Without an argument, Start opens the scene at build index 0. If the open fails, the
        // program ends before any command is read.
        if (!Start(args.Length > 0 ? args[0] : null))
            return;
        string line;
        // Reading stops at end of input or at a line that trims to "quit".
        while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
            Command(line);
    }

    // Запуск: настройки из файла, таблица сцен, сцена (по умолчанию с индексом 0) и её первый кадр
    public static bool Start(string scene)
    {
        // Prefs are loaded and scenes registered before the scene opens, so the first scene can
        // use both.
        PlayerPrefs.Load();
        Scenes.Register();
        if (!Player.Open(scene ?? Player.BuildIndex[0]))
            return false;
        Step();
        return true;
    }

    // Кадр; после смены сцены ещё один, в котором новая сцена запускается
    static void Step()
    {
        // Player.Loads changes when a frame loads a scene. Comparing it before and after lets Step
        // run one extra frame for the new scene.
        int loads = Player.Loads;
        Player.Frame();
        // Input is cleared after the frame, so touches, keys and taps set by a command reach one
        // frame only.
        Input.Clear();
        if (Player.Loads != loads)
            Player.Frame();
    }

    public static void Command(string line)
    {
        line = line.Trim();
        if (line == string.Empty)
            return;
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        // rest is everything after the first word, with inner spaces kept. For example, "click
        // Button (setting)" gives "Button (setting)".
        string rest = line.Substring(words[0].Length).Trim();
        // Числа команды: без них или с ошибкой в них команда не выполняется
        if ((words[0] == "drag" && !Numbers(words, 1, 2)) || ((words[0] == "pinch" || words[0] == "wait") && !Numbers(words, 1, 1))
            || (words[0] == "slide" && !Numbers(words, Math.Max(2, words.Length - 1), 1)))
        {
            // A rejected command returns before the final Step. For "slide", there must be at
            // least three words and the last must be a number: "slide Slider 300" passes, while
            // "slide 300" fails.
            Console.WriteLine("bad numbers: " + line);
            return;
        }
        switch (words[0])
        {
            case "click":
                Click(rest);
                break;
            case "tap":
                Tap(words, rest);
                break;
            case "drag":
                Input.touches = new[] { new Touch { position = new Vector2(540, 960), deltaPosition = new Vector2(Number(words[1]), Number(words[2])) } };
                break;
            case "pinch":
                // Два пальца на расстоянии 600 пикселей раздвинулись на D
                float d = Number(words[1]) / 2;
                Input.touches = new[]
                {
                    new Touch { position = new Vector2(240, 960), deltaPosition = new Vector2(-d, 0) },
                    new Touch { position = new Vector2(840, 960), deltaPosition = new Vector2(d, 0) }
                };
                break;
            case "key":
                Input.keys.Add(rest);
                break;
            case "slide":
                // The slider name is everything before the last space, so it may contain spaces.
                Slide(rest.Substring(0, rest.LastIndexOf(' ')).Trim(), Number(words[words.Length - 1]));
                break;
            case "wait":
                // The loop runs N−1 frames and the Step at the end adds one more. So "wait 10"
                // gives 10 frames, and "wait 0" or "wait 1" gives one.
                for (int i = 1; i < Number(words[1]); i++)
                    Step();
                break;
            case "show":
                Show(rest);
                break;
            default:
                Console.WriteLine("unknown command: " + line);
                return;
        }
        Step();
    }

    static float Number(string text)
    {
        // Invariant culture makes "." the decimal point on any locale. Every caller checks the
        // text with Numbers first.
        return float.Parse(text, CultureInfo.InvariantCulture);
    }

    static bool Numbers(string[] words, int from, int count)
    {
        // Too few words fail at once: "drag 30" has two words, but 1 + 2 = 3 are needed.
        bool ok = words.Length >= from + count;
        for (int i = from; ok && i < from + count; i++)
            ok = float.TryParse(words[i], NumberStyles.Float, CultureInfo.InvariantCulture, out _);
        return ok;
    }

    static GameObject Find(string name)
    {
        GameObject go = GameObject.Find(name);
        if (go == null)
            Console.WriteLine(name + " not found");
        return go;
    }

    static void Click(string name)
    {
        Button button = Find(name)?.GetComponent<Button>();
        // An object that is found but has no Button also ends here, and nothing is printed.
        if (button == null)
            return;
        if (button.interactable)
            Player.Call(button.onClick.Invoke);
        else
            Console.WriteLine(name + " is not interactable");
    }

    // Нажатие мыши на один кадр: над объектом (через главную камеру) или в точке X Y
    static void Tap(string[] words, string rest)
    {
        // Exactly two numbers after "tap", as in "tap 0 0", are screen X and Y. Anything else is
        // an object name.
        if (words.Length == 3 && Numbers(words, 1, 2))
        {
            Input.mousePosition = new Vector3(Number(words[1]), Number(words[2]), 0);
        }
        else
        {
            GameObject go = Find(rest);
            if (go == null)
                return;
            Input.mousePosition = Camera.main.WorldToScreenPoint(go.transform.position);
        }
        Input.mouse = Input.mouseDown = true;
    }

    static void Slide(string name, float value)
    {
        GameObject go = Find(name);
        // Only objects that the scene put into Sliders can be set.
        if (go != null && Sliders.TryGetValue(go, out Action<float> set))
            Player.Call(() => set(value));
        else if (go != null)
            Console.WriteLine(name + " is not a slider");
    }

    static void Show(string name)
    {
        // With no name, prints the active scene, then "name: text" for each object with a Text
        // component.
        if (name == string.Empty)
        {
            Console.WriteLine("scene " + Player.Active);
            foreach (GameObject go in Player.Objects)
                if (go.GetComponent<Text>() != null)
                    Console.WriteLine(go.name + ": " + go.GetComponent<Text>().text);
            return;
        }
        GameObject o = Find(name);
        if (o == null)
            return;
        Transform t = o.transform;
        List<string> children = new List<string>();
        for (int i = 0; i < t.childCount; i++)
            children.Add(t.GetChild(i).name);
        Console.WriteLine("name: " + o.name);
        Console.WriteLine("position: " + t.position);
        Console.WriteLine("rotation: " + t.rotation.eulerAngles);
        Console.WriteLine("parent: " + (t.parent == null ? "none" : t.parent.name));
        Console.WriteLine("children: " + string.Join(", ", children));
        if (o.GetComponent<Text>() != null)
            Console.WriteLine("text: " + o.GetComponent<Text>().text);
        if (o.GetComponent<Renderer>() != null)
            Console.WriteLine("material: " + o.GetComponent<Renderer>().material?.name);
        if (o.GetComponent<Button>() != null)
            Console.WriteLine("interactable: " + o.GetComponent<Button>().interactable);
        if (o.GetComponent<Camera>() != null)
            Console.WriteLine("fieldOfView: " + o.GetComponent<Camera>().fieldOfView.ToString("0.##", CultureInfo.InvariantCulture));
    }
}
