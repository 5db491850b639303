// Заглушка Unity UI (UnityEngine.UI, UnityEngine.Events, UnityEngine.EventSystems): кнопки, тексты, картинки.
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        readonly List<UnityAction> listeners = new List<UnityAction>();

        public void AddListener(UnityAction call)
        {
            listeners.Add(call);
        }

        public void Invoke()
        {
            foreach (UnityAction call in listeners.ToArray())
                call();
        }
    }
}

namespace UnityEngine.EventSystems
{
    // В src/ пространство имён только подключается
    public class EventSystem : MonoBehaviour
    {
    }
}

namespace UnityEngine.UI
{
    public class Button : Behaviour
    {
        public class ButtonClickedEvent : Events.UnityEvent
        {
        }

        /// <summary>
        /// This is only a stored flag; in Unity, setting it false also changes the button's look
        /// and stops pointer clicks.
        /// </summary>
        public bool interactable = true;
        public ButtonClickedEvent onClick = new ButtonClickedEvent();
    }

    public class Text : Behaviour
    {
        public string text = string.Empty;
    }

    public class Image : Behaviour
    {
        public Color color = new Color(1, 1, 1, 1);
    }
}
