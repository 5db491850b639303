// Заглушка движка Unity (UnityEngine): объекты сцены, компоненты, Transform и игровой цикл.
// Это не движок: иерархия не пересчитывает позиции детей, рисования нет.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        string _name;
        public virtual string name { get { return _name; } set { _name = value; } }

        // Глубокая копия объекта с детьми и компонентами, имя "<имя>(Clone)"
        public static T Instantiate<T>(T original, Transform parent, bool worldPositionStays) where T : Object
        {
            // Only GameObject originals are copied here. Unity also accepts a component, clones
            // its object and returns the matching component.
            GameObject go = original as GameObject;
            return Copy(go, go.name + "(Clone)", parent) as T;
        }

        static GameObject Copy(GameObject original, string name, Transform parent)
        {
            GameObject go = new GameObject(name);
            go.transform.position = original.transform.position;
            go.transform.rotation = original.transform.rotation;
            go.transform.localScale = original.transform.localScale;
            foreach (Component c in original.components)
            {
                if (c is Transform)
                    continue;
                // MemberwiseClone copies fields as they are, so references to objects inside the
                // original still point at the original. Unity remaps such references to the
                // matching copies.
                Component copy = c.Clone();
                copy.gameObject = go;
                go.components.Add(copy);
                if (copy is MonoBehaviour mb)
                    Player.Add(mb);
            }
            // worldPositionStays is ignored, and the world position is always kept.
            go.transform.SetParent(parent);
            foreach (Transform child in original.transform.children)
                Copy(child.gameObject, child.gameObject.name, go.transform);
            return go;
        }

        // Убирает объект со всеми детьми со сцены
        public static void Destroy(Object obj)
        {
            // Removal happens immediately, and destroying a component removes its whole object.
            // Unity destroys only the component, and only at the end of the frame.
            GameObject go = obj as GameObject ?? (obj as Component)?.gameObject;
            if (go == null)
                return;
            go.transform.SetParent(null);
            Player.Remove(go);
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool inScene;
        public Transform transform { get; }

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Player.Objects.Add(this);
            inScene = true;
        }

        public T GetComponent<T>()
        {
            foreach (Component c in components)
                if (c is T t)
                    return t;
            return default(T);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T c = new T();
            c.gameObject = this;
            components.Add(c);
            if (c is MonoBehaviour mb)
                Player.Add(mb);
            return c;
        }

        // Поиск активного объекта сцены по точному имени
        public static GameObject Find(string name)
        {
            foreach (GameObject go in Player.Objects)
                if (go.inScene && go.name == name)
                    return go;
            return null;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        internal Component Clone()
        {
            return (Component)MemberwiseClone();
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        // Как в Unity: корутина сразу идёт до первого yield
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            Coroutine c = new Coroutine { owner = this, routine = routine };
            if (c.Step())
                Player.Coroutines.Add(c);
            return c;
        }
    }

    public class YieldInstruction
    {
    }

    public class WaitForSeconds : YieldInstruction
    {
        internal float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal float wait;

        // Шаг до следующего yield; false, когда корутина закончилась
        internal bool Step()
        {
            if (!routine.MoveNext())
                return false;
            // Any yielded value other than WaitForSeconds resumes on the next frame, including
            // another Coroutine. Unity waits for a yielded Coroutine to finish first.
            wait = routine.Current is WaitForSeconds w ? w.seconds : 0;
            return true;
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;
        public Vector3 localScale = new Vector3(1, 1, 1);
        Transform _parent;
        internal readonly List<Transform> children = new List<Transform>();

        public Transform parent { get { return _parent; } set { SetParent(value); } }
        public int childCount { get { return children.Count; } }

        public void SetParent(Transform parent)
        {
            _parent?.children.Remove(this);
            _parent = parent;
            parent?.children.Add(this);
        }

        public Transform GetChild(int index)
        {
            return children[index];
        }

        // Поворот в локальных осях объекта
        public void Rotate(float xAngle, float yAngle, float zAngle)
        {
            rotation = rotation * Quaternion.Euler(xAngle, yAngle, zAngle);
        }

        public void Rotate(Vector3 eulers)
        {
            Rotate(eulers.x, eulers.y, eulers.z);
        }

        public Vector3 forward { get { return rotation * new Vector3(0, 0, 1); } }
        public Vector3 right { get { return rotation * new Vector3(1, 0, 0); } }
        public Vector3 up { get { return rotation * new Vector3(0, 1, 0); } }
    }

    // Игровой цикл плеера Unity и список сцен; сцены строит host/
    public static class Player
    {
        public static readonly List<GameObject> Objects = new List<GameObject>();
        public static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action>();
        public static readonly List<string> BuildIndex = new List<string>();
        public static string Active = string.Empty;
        public static int Loads;
        internal static string Requested;
        internal static readonly List<Coroutine> Coroutines = new List<Coroutine>();
        static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();

        internal static void Add(MonoBehaviour mb)
        {
            behaviours.Add(mb);
        }

        // Объект уходит со сцены вместе с детьми (Destroy, префабы)
        internal static void Remove(GameObject go)
        {
            go.inScene = false;
            Objects.Remove(go);
            foreach (Transform child in go.transform.children.ToArray())
                Remove(child.gameObject);
        }

        // Префаб: объект, который не лежит на сцене и не находится через Find
        public static GameObject Prefab(GameObject go)
        {
            Remove(go);
            return go;
        }

        // Сбрасывает текущую сцену и строит названную; false, если такой сцены нет
        public static bool Open(string name)
        {
            if (!Scenes.ContainsKey(name))
            {
                Debug.Log("scene " + name + " is not built yet");
                return false;
            }
            foreach (GameObject go in Objects)
                go.inScene = false;
            Objects.Clear();
            behaviours.Clear();
            Coroutines.Clear();
            Active = name;
            Loads++;
            Scenes[name]();
            return true;
        }

        // Один кадр: Start, FixedUpdate, Update, корутины, затем смена сцены
        public static void Frame()
        {
            // Only Start, FixedUpdate and Update are sent, once each per frame. Unity also sends
            // Awake and OnEnable, and may run FixedUpdate zero or several times in a frame.
            foreach (MonoBehaviour mb in behaviours.ToArray())
            {
                if (mb.enabled && !mb.started && mb.gameObject.inScene)
                {
                    mb.started = true;
                    Send(mb, "Start");
                }
            }
            Each("FixedUpdate");
            Each("Update");
            foreach (Coroutine c in Coroutines.ToArray())
            {
                if (!c.owner.gameObject.inScene)
                {
                    Coroutines.Remove(c);
                    continue;
                }
                c.wait -= Time.deltaTime;
                if (c.wait <= 0 && !c.Step())
                    Coroutines.Remove(c);
            }
            if (Requested != null)
            {
                string name = Requested;
                Requested = null;
                Open(name);
            }
        }

        static void Each(string message)
        {
            foreach (MonoBehaviour mb in behaviours.ToArray())
                if (mb.enabled && mb.started && mb.gameObject.inScene)
                    Send(mb, message);
        }

        static void Send(MonoBehaviour mb, string message)
        {
            (Type, string) key = (mb.GetType(), message);
            if (!messages.TryGetValue(key, out MethodInfo method))
            {
                method = key.Item1.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
                messages[key] = method;
            }
            if (method != null)
                Call(() => method.Invoke(mb, null));
        }

        // Как в Unity: исключение скрипта пишется в лог, а игра идёт дальше
        public static void Call(Action action)
        {
            try
            {
                action();
            }
            catch (Exception e)
            {
                Exception inner = e is TargetInvocationException t ? t.InnerException : e;
                // Only the exception type and message are logged; Unity also logs the stack trace.
                Debug.Log(inner.GetType().Name + ": " + inner.Message);
            }
        }
    }
}
