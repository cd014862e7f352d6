// Stand-in for the Unity engine's UI: the values that the game's scripts set and read, button
// events and pointer handlers. Nothing is drawn.
using System.Collections.Generic;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text = "";
    }

    public class Image : MonoBehaviour
    {
        public Sprite sprite;
        /// <summary>
        /// Not clamped here, unlike Unity, which clamps fillAmount to 0..1.
        /// </summary>
        public float fillAmount = 1f;
    }

    public class Selectable : MonoBehaviour
    {
        public bool interactable = true;
        public Image image;
    }

    public class Button : Selectable
    {
        public ButtonClickedEvent onClick = new ButtonClickedEvent();

        public class ButtonClickedEvent : UnityEvent
        {
        }

        /// <summary>
        /// Invokes onClick only while the button is interactable.
        /// </summary>
        public void OnPointerClick(PointerEventData eventData)
        {
            // Unity also ignores a click on a disabled or inactive button here.
            if (interactable)
            {
                onClick.Invoke();
            }
        }
    }

    public class Slider : Selectable
    {
        /// <summary>
        /// Not clamped to a range here, unlike Unity's Slider.
        /// </summary>
        public float value;
    }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public delegate void UnityAction<T0, T1>(T0 arg0, T1 arg1);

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
            {
                call();
            }
        }
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData
    {
    }

    public interface IPointerDownHandler
    {
        void OnPointerDown(PointerEventData eventData);
    }

    public interface IPointerUpHandler
    {
        void OnPointerUp(PointerEventData eventData);
    }
}
