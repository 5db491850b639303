// Заглушка движка Unity (UnityEngine): время, экран, ввод, камера, лучи, материалы и PlayerPrefs.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class Time
    {
        /// <summary>
        /// Fixed at 0.02 for every frame. In Unity, deltaTime is the measured duration of the last
        /// frame.
        /// </summary>
        public static float deltaTime { get { return 0.02f; } }
    }

    public enum ScreenOrientation
    {
        Portrait
    }

    public static class Screen
    {
        /// <summary>
        /// Fixed at 1080 x 1920. Unity reports the real screen or window size.
        /// </summary>
        public static int width { get { return 1080; } }
        public static int height { get { return 1920; } }
        public static ScreenOrientation orientation { get; set; }
    }

    public enum RuntimePlatform
    {
        WebGLPlayer
    }

    public static class Application
    {
        // Сборка WebGL: в ней скрипты слушают Escape
        public static RuntimePlatform platform { get { return RuntimePlatform.WebGLPlayer; } }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public struct Touch
    {
        public Vector2 position;
        public Vector2 deltaPosition;
    }

    // Ввод на один кадр: его задаёт host/ по командам
    public static class Input
    {
        public static readonly List<string> keys = new List<string>();
        public static bool mouse;
        public static bool mouseDown;
        public static Vector3 mousePosition;
        public static Touch[] touches = new Touch[0];

        public static int touchCount { get { return touches.Length; } }
        public static bool GetKey(string name) { return keys.Contains(name); }
        public static bool GetMouseButton(int button) { return button == 0 && mouse; }
        public static bool GetMouseButtonDown(int button) { return button == 0 && mouseDown; }
        public static Touch GetTouch(int index) { return touches[index]; }

        public static void Clear()
        {
            keys.Clear();
            mouse = mouseDown = false;
            touches = new Touch[0];
        }
    }

    public class Material : Object
    {
        public override string ToString()
        {
            return name + " (UnityEngine.Material)";
        }
    }

    public class Sprite : Object
    {
    }

    public class Renderer : Component
    {
        public Material material;
    }

    public class Light : Behaviour
    {
    }

    public class BoxCollider : Component
    {
    }

    public struct Ray
    {
        public Vector3 origin;
        public Vector3 direction;
    }

    public struct RaycastHit
    {
        public Transform transform;
        public float distance;
    }

    // Ортографическая камера: 100 пикселей экрана на единицу мира
    public class Camera : Behaviour
    {
        /// <summary>
        /// Stored but never read by the projection below. In Unity, a perspective camera uses this
        /// value.
        /// </summary>
        public float fieldOfView = 60;

        /// <summary>
        /// Found by the object name "Main Camera". Unity instead finds the first enabled camera
        /// tagged MainCamera.
        /// </summary>
        public static Camera main { get { return GameObject.Find("Main Camera")?.GetComponent<Camera>(); } }

        public Ray ScreenPointToRay(Vector3 pos)
        {
            Vector3 origin = transform.position + transform.right * ((pos.x - Screen.width / 2f) * 0.01f)
                + transform.up * ((pos.y - Screen.height / 2f) * 0.01f);
            return new Ray { origin = origin, direction = transform.forward };
        }

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 d = position - transform.position;
            return new Vector3(Screen.width / 2f + Vector3.Dot(d, transform.right) * 100,
                Screen.height / 2f + Vector3.Dot(d, transform.up) * 100, Vector3.Dot(d, transform.forward));
        }
    }

    public static class Physics
    {
        // Луч против коробок BoxCollider (позиция +/- масштаб/2), ближайшее попадание
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = new RaycastHit { distance = float.MaxValue };
            foreach (GameObject go in Player.Objects)
            {
                if (go.GetComponent<BoxCollider>() == null)
                    continue;
                // Rotation is ignored here, unlike Unity, where the box turns with its object.
                Vector3 min = go.transform.position - go.transform.localScale * 0.5f;
                Vector3 max = go.transform.position + go.transform.localScale * 0.5f;
                float near = 0, far = maxDistance;
                if (Slab(ray.origin.x, ray.direction.x, min.x, max.x, ref near, ref far)
                    && Slab(ray.origin.y, ray.direction.y, min.y, max.y, ref near, ref far)
                    && Slab(ray.origin.z, ray.direction.z, min.z, max.z, ref near, ref far)
                    && near < hitInfo.distance)
                {
                    hitInfo = new RaycastHit { transform = go.transform, distance = near };
                }
            }
            return hitInfo.transform != null;
        }

        static bool Slab(float origin, float direction, float min, float max, ref float near, ref float far)
        {
            if (Math.Abs(direction) < 1e-6f)
                return origin >= min && origin <= max;
            float t1 = (min - origin) / direction, t2 = (max - origin) / direction;
            near = Math.Max(near, Math.Min(t1, t2));
            far = Math.Min(far, Math.Max(t1, t2));
            return near <= far;
        }
    }

    // Настройки игрока в текстовом файле: строка "ключ=значение"
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, string> values = new Dictionary<string, string>();

        static string Path
        {
            get { return Environment.GetEnvironmentVariable("PLAYERPREFS_PATH") ?? "PlayerPrefs.txt"; }
        }

        // Читает файл при запуске программы
        public static void Load()
        {
            values.Clear();
            if (!File.Exists(Path))
                return;
            foreach (string line in File.ReadAllLines(Path))
            {
                int i = line.IndexOf('=');
                if (i > 0)
                    values[line.Substring(0, i)] = line.Substring(i + 1);
            }
        }

        public static void Save()
        {
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, string> kv in values)
                lines.Add(kv.Key + "=" + kv.Value);
            File.WriteAllLines(Path, lines);
        }

        public static string GetString(string key, string defaultValue = "")
        {
            return values.TryGetValue(key, out string v) ? v : defaultValue;
        }

        public static int GetInt(string key, int defaultValue = 0)
        {
            // Values are stored as text, so GetInt parses a value that SetString saved. Unity
            // keeps the types separate and returns the default in that case.
            return values.TryGetValue(key, out string v) && int.TryParse(v, out int n) ? n : defaultValue;
        }

        public static void SetString(string key, string value) { values[key] = value; }
        public static void SetInt(string key, int value) { values[key] = value.ToString(); }
        public static void DeleteAll() { values.Clear(); }
    }
}
